// Stand-in for the card reader SDK: what a controller offers (FentevoController implements it for
// both readers).
using System.Collections.Generic;
using FentevoHardware.Controllers.V9;
using FentevoHardware.Definitions;

namespace FentevoHardware
{
    public interface IFentevoController
    {
        void Add(FentevoData parameters);

        void Connect();

        void SetCommunicationLine(SDKCommunication line);

        void UpdateSettings(FentevoData settings);

        void UpdateSystemSettings(FentevoData settings);

        void SetData(ControllerSetDataOptions options, object progress);

        void SetHolidays(List<FentevoHardwareHoliday> holidays);

        void ClearMasters();

        void Commit(bool option1, bool option2, bool option3);

        List<FentevoEvent> GetNewEvents();
    }
}
