// Stand-in for the card reader SDK: the data records the terminal passes in and gets back. The
// controllers only keep the records they are given; FentevoEvent carries one card read.
using System;
using System.Collections.Generic;

namespace FentevoHardware.Definitions
{
    public class FentevoEvent
    {
        public string UserToken { get; set; }

        public DateTime Time { get; set; }
    }

    public class FentevoHardwareTimeInterval
    {
        public DateTime From;
        public DateTime To;
        public bool DoNotSend;
        public bool Monday;
        public bool Tuesday;
        public bool Wednesday;
        public bool Thursday;
        public bool Friday;
        public bool Saturday;
        public bool Sunday;
        public bool Holiday;
        public int Function;
        public int Button;
        public int OutputsOverride;
    }

    public class FentevoHardwareUser
    {
    }

    public class FentevoHardwareHoliday
    {
    }

    public class FentevoHardwareAutomaticFunction
    {
    }

    public class FentevoHardwareOfflineCommand
    {
    }

    public class ControllerSetDataOptions
    {
        public List<FentevoHardwareUser> Users { get; set; }

        public Dictionary<Tuple<int, int, int, int, int>, FentevoHardwareTimeInterval> Intervals { get; set; }

        public List<FentevoHardwareAutomaticFunction> AutomaticFunctions { get; set; }

        public List<FentevoHardwareOfflineCommand> OfflineCommands { get; set; }

        public bool Reset { get; set; }

        public bool Silent { get; set; }
    }
}
