// Stand-in for the card reader SDK: a reader on a serial port. Connect opens the port named by the
// "ComPort" parameter, and GetNewEvents returns the card numbers read from it, one a line.
using System;
using System.Collections.Generic;
using System.IO.Ports;
using FentevoHardware.Definitions;

namespace FentevoHardware.Controllers.StandaloneReader
{
    public class FentevoStandaloneReaderController : FentevoController
    {
        private readonly int id;
        private SerialPort port;

        public FentevoStandaloneReaderController(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Opens the serial port; throws if it cannot be opened.
        /// </summary>
        public override void Connect()
        {
            port = new SerialPort(Convert.ToString(parameters.Get("ComPort")));
            port.Open();
            lines = new CardLineReader(port.BaseStream);
        }

        public override List<FentevoEvent> GetNewEvents()
        {
            if (lines == null)
            {
                throw new InvalidOperationException("The serial card reader is not connected.");
            }

            return base.GetNewEvents();
        }
    }
}
