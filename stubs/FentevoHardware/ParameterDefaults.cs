// Stand-in for the card reader SDK: default parameter sets. The stand-in needs no device
// defaults, so both sets start empty and hold only what the caller adds.
namespace FentevoHardware
{
    public static class ParameterDefaults
    {
        public static FentevoData GetDefaultControllerParametersJD(ControllerType type)
        {
            return new FentevoData();
        }

        public static FentevoData GetDefaultReaderParametersListJD(ReaderType type, string prefix)
        {
            return new FentevoData();
        }
    }
}
