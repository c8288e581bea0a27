namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// Like the regular <see cref="TypeCode">enumeration</see>, but with some additional values in the range -101 to -130
    /// to track which column the parameter goes in, and other metadata.
    /// Apps linking to this file (or to the BaseArbitratedCommunicationsClient class) must call GetTypeCode() instead of 
    /// the normal GetType().GetTypeCode(). 
    /// </summary>
    public static class ExtendedTypeCode
    {
        /// <summary>
        /// Extended codes count down from -101, so they never collide with the non-negative values
        /// of System.TypeCode.
        /// </summary>
        internal const System.TypeCode BaseExtendedTypeCode = (System.TypeCode) (-101); 

        /// <summary>
        /// A four-integer version, where each integer goes from -127...+127
        /// </summary>
        public const System.TypeCode Version = (System.TypeCode) (-101);


        /// <summary>
        /// Two sixteen-bit integers.
        /// </summary>
        public const System.TypeCode Version16 = (System.TypeCode)(-102);

        /// <summary>
        /// A four byte IP address
        /// </summary>
        public const System.TypeCode IPv4Address = (System.TypeCode)(-103);

        /// <summary>
        /// An int16 array
        /// </summary>
        public const System.TypeCode Int16Array = (System.TypeCode)(-104);

        /// <summary>
        /// Field contains date and time information
        /// </summary>
        public const System.TypeCode DateTimeString = (System.TypeCode)(-105);

        /// <summary>
        /// Field contains just date information
        /// </summary>
        public const System.TypeCode DateString = (System.TypeCode)(-106);

        /// <summary>
        /// Field contains just time information
        /// </summary>
        public const System.TypeCode TimeString = (System.TypeCode)(-107);
    }
}
