// Stand-in for the card reader SDK: a communication line to a network controller. It only holds
// the host, TCP port and timeout that FentevoV9Controller connects with.
using System.Collections.Generic;

namespace FentevoHardware.Controllers.V9
{
    public class SDKCommunication
    {
        private readonly int id;
        private readonly bool notDirect;
        private readonly List<byte> addresses = new List<byte>();

        public SDKCommunication(int id, string host, ushort port, ushort timeout, bool notDirect)
        {
            this.id = id;
            Host = host;
            Port = port;
            Timeout = timeout;
            this.notDirect = notDirect;
        }

        internal string Host { get; private set; }

        internal ushort Port { get; private set; }

        internal ushort Timeout { get; private set; }

        public void AddController(byte address)
        {
            addresses.Add(address);
        }
    }
}
