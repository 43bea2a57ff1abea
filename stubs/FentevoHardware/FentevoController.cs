// Stand-in for the card reader SDK: what both controllers share. The settings calls have no device
// memory to go to and are ignored; GetNewEvents waits up to "ComCommunicationTimeout" ms for card
// numbers read from the controller's line and returns them, an empty list when none came.
using System;
using System.Collections.Generic;
using FentevoHardware.Controllers.V9;
using FentevoHardware.Definitions;

namespace FentevoHardware
{
    public abstract class FentevoController : IFentevoController
    {
        private protected FentevoData parameters = new FentevoData();
        private protected SDKCommunication line;
        private protected CardLineReader lines;

        public void Add(FentevoData parameters)
        {
            this.parameters = parameters;
        }

        public abstract void Connect();

        public void SetCommunicationLine(SDKCommunication line)
        {
            this.line = line;
        }

        public void UpdateSettings(FentevoData settings)
        {
        }

        public void UpdateSystemSettings(FentevoData settings)
        {
        }

        public void SetData(ControllerSetDataOptions options, object progress)
        {
        }

        public void SetHolidays(List<FentevoHardwareHoliday> holidays)
        {
        }

        public void ClearMasters()
        {
        }

        public virtual void Commit(bool option1, bool option2, bool option3)
        {
        }

        public virtual List<FentevoEvent> GetNewEvents()
        {
            return lines.Take(Convert.ToInt32(parameters.Get("ComCommunicationTimeout")));
        }
    }
}
