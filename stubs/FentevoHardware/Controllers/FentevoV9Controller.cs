// Stand-in for the card reader SDK: a network controller. It connects over TCP to the host and
// port of its SDKCommunication on Commit (and again when the connection was lost), and
// GetNewEvents returns the card numbers read from it, one a line.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using FentevoHardware.Definitions;

namespace FentevoHardware.Controllers.V9
{
    public class FentevoV9Controller : FentevoController
    {
        private readonly int id;
        private TcpClient client;

        public FentevoV9Controller(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Opens the TCP connection, waiting up to the line's timeout; throws if it cannot connect.
        /// </summary>
        public override void Connect()
        {
            if (client != null)
            {
                client.Close();
            }

            client = new TcpClient();
            var result = client.BeginConnect(line.Host, line.Port, null, null);
            if (!result.AsyncWaitHandle.WaitOne(line.Timeout))
            {
                client.Close();
                throw new TimeoutException("No connection to the card reader at " + line.Host + ":" + line.Port + ".");
            }

            client.EndConnect(result);
            lines = new CardLineReader(client.GetStream());
        }

        public override void Commit(bool option1, bool option2, bool option3)
        {
            Connect();
        }

        /// <summary>
        /// Reconnects if the connection was lost, then waits for card numbers.
        /// </summary>
        public override List<FentevoEvent> GetNewEvents()
        {
            if (lines == null || lines.Failed)
            {
                Connect();
            }

            return base.GetNewEvents();
        }
    }
}
