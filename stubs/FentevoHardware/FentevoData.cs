// Stand-in for the card reader SDK: a string-keyed parameter set. Adding a key that is already
// there replaces its value.
using System.Collections.Generic;

namespace FentevoHardware
{
    public class FentevoData
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public void Add(string key, object value)
        {
            values[key] = value;
        }

        public void Merge(FentevoData other)
        {
            foreach (var pair in other.values)
            {
                values[pair.Key] = pair.Value;
            }
        }

        internal object Get(string key)
        {
            return values[key];
        }
    }
}
