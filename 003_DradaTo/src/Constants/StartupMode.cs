namespace DradaTo.Constants {
    public enum StartupMode : short {
        /// <summary>
        /// Start up with normal main firmware
        /// </summary>
        Normal = 0x0001,

        /// <summary>
        /// Start up in programming mode
        /// </summary>
        Programming = 0x0002,
    }
}
