// Stand-in for the card reader SDK: a network controller. It connects over TCP to the host and
// port of its SDKCommunication on Commit (and again when the connection was lost), and
// GetNewEvents returns the card numbers read from it, one a line.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using FentevoHardware.Definitions;

namespace FentevoHardware.Controllers.V9
{
    public class FentevoV9Controller : IFentevoController
    {
        private readonly int id;
        private FentevoData parameters = new FentevoData();
        private FentevoData settings;
        private FentevoData systemSettings;
        private ControllerSetDataOptions data;
        private List<FentevoHardwareHoliday> holidays;
        private SDKCommunication line;
        private TcpClient client;
        private CardLineReader lines;

        public FentevoV9Controller(int id)
        {
            this.id = id;
        }

        public void Add(FentevoData parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// Opens the TCP connection, waiting up to the line's timeout; throws if it cannot connect.
        /// </summary>
        public void Connect()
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

        public void SetCommunicationLine(SDKCommunication line)
        {
            this.line = line;
        }

        public void UpdateSettings(FentevoData settings)
        {
            this.settings = settings;
        }

        public void UpdateSystemSettings(FentevoData settings)
        {
            systemSettings = settings;
        }

        public void SetData(ControllerSetDataOptions options, object progress)
        {
            data = options;
        }

        public void SetHolidays(List<FentevoHardwareHoliday> holidays)
        {
            this.holidays = holidays;
        }

        public void ClearMasters()
        {
        }

        public void Commit(bool option1, bool option2, bool option3)
        {
            Connect();
        }

        /// <summary>
        /// Reconnects if the connection was lost, then waits up to "ComCommunicationTimeout" ms
        /// for card numbers; an empty list when none came.
        /// </summary>
        public List<FentevoEvent> GetNewEvents()
        {
            if (lines == null || lines.Failed)
            {
                Connect();
            }

            return lines.Take(Convert.ToInt32(parameters.Get("ComCommunicationTimeout")));
        }
    }
}
