// Stand-in for the card reader SDK: reads card numbers, one a line, from a stream on a background
// thread and queues each non-empty line as an event stamped with the time it came.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FentevoHardware.Definitions;

namespace FentevoHardware
{
    internal class CardLineReader
    {
        private readonly Queue<FentevoEvent> events = new Queue<FentevoEvent>();
        private Exception failure;

        public CardLineReader(Stream stream)
        {
            var thread = new Thread(() => ReadLines(stream));
            thread.IsBackground = true;
            thread.Start();
        }

        public bool Failed
        {
            get
            {
                lock (events)
                {
                    return failure != null;
                }
            }
        }

        /// <summary>
        /// Waits up to timeout ms for a card and returns the queued events, or an empty list.
        /// Throws when the stream has failed and nothing is left in the queue.
        /// </summary>
        public List<FentevoEvent> Take(int timeout)
        {
            lock (events)
            {
                if (events.Count == 0 && failure == null)
                {
                    Monitor.Wait(events, timeout);
                }

                if (events.Count == 0 && failure != null)
                {
                    throw new IOException("The card reader cannot be read.", failure);
                }

                var result = new List<FentevoEvent>(events);
                events.Clear();
                return result;
            }
        }

        private void ReadLines(Stream stream)
        {
            try
            {
                var reader = new StreamReader(stream);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length == 0)
                    {
                        continue;
                    }

                    lock (events)
                    {
                        events.Enqueue(new FentevoEvent { UserToken = line, Time = DateTime.Now });
                        Monitor.PulseAll(events);
                    }
                }

                throw new EndOfStreamException("The card reader closed the connection.");
            }
            catch (Exception ex)
            {
                lock (events)
                {
                    failure = ex;
                    Monitor.PulseAll(events);
                }
            }
        }
    }
}
