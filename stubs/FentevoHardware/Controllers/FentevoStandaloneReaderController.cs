// Stand-in for the card reader SDK: a reader on a serial port. Connect opens the port named by the
// "ComPort" parameter, and GetNewEvents returns the card numbers read from it, one a line.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using FentevoHardware.Controllers.V9;
using FentevoHardware.Definitions;

namespace FentevoHardware.Controllers.StandaloneReader
{
    public class FentevoStandaloneReaderController : IFentevoController
    {
        private readonly int id;
        private FentevoData parameters = new FentevoData();
        private FentevoData settings;
        private FentevoData systemSettings;
        private ControllerSetDataOptions data;
        private List<FentevoHardwareHoliday> holidays;
        private SDKCommunication line;
        private SerialPort port;
        private CardLineReader lines;

        public FentevoStandaloneReaderController(int id)
        {
            this.id = id;
        }

        public void Add(FentevoData parameters)
        {
            this.parameters = parameters;
        }

        /// <summary>
        /// Opens the serial port; throws if it cannot be opened.
        /// </summary>
        public void Connect()
        {
            port = new SerialPort(Convert.ToString(parameters.Get("ComPort")));
            port.Open();
            lines = new CardLineReader(port.BaseStream);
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
        }

        /// <summary>
        /// Waits up to "ComCommunicationTimeout" ms for card numbers; an empty list when none came.
        /// </summary>
        public List<FentevoEvent> GetNewEvents()
        {
            if (lines == null)
            {
                throw new InvalidOperationException("The serial card reader is not connected.");
            }

            return lines.Take(Convert.ToInt32(parameters.Get("ComCommunicationTimeout")));
        }
    }
}
