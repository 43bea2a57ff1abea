// Stand-in for the card reader SDK: the enumerations the terminal names. Only StandaloneReader
// (serial) and the two V9 types (TCP) have a reader behind them here.
namespace FentevoHardware
{
    public enum ControllerType
    {
        None,
        SIGNO5,
        StandaloneReader,
        StandaloneReaderRS485,
        V9DirectReader,
        V9IPReader,

        // Names used by the configuration dialog; they share the values above.
        RT_COMPORT = StandaloneReader,
        RT_NETCTRL = V9IPReader
    }

    public enum CardNumberLength
    {
        CN_8BCD_Bytes,
        DecimalPaddedWith6
    }

    public enum CommType
    {
        Serial,
        IP
    }

    public enum ReaderType
    {
        FentevoRC
    }

    public enum LogLevels
    {
        logDEBUG
    }
}
