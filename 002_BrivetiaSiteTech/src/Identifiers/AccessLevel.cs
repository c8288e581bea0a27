namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// The levels held in ParameterDefinition.Readable and Writeable (ints): the login a parameter
    /// needs to be read or written. 3 is the factory level, as DeviceParametersView reads it.
    /// </summary>
    public static class AccessLevel
    {
        public const int Factory = 3;
    }

    /// <summary>
    /// The read levels of ParameterDefinition.Readable: FDSN marks a parameter only the factory
    /// reads.
    /// </summary>
    public static class ReadAccess
    {
        public const int FDSN = AccessLevel.Factory;
    }
}
