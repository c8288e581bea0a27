using System;

namespace Brivetia.SiteTech.Network
{
    /// <summary>
    /// How far a generator is from the bus it is synchronizing to, as the APM603 synchronization
    /// page shows it. Each gives null when a side is unknown.
    /// </summary>
    public static class SynchronizationDifferences
    {
        /// <summary>
        /// The voltage difference in percent of the bus voltage: bus 480 V and generator 470.4 V
        /// give 2. Null also when the bus is dead (0 V or less).
        /// </summary>
        public static float? VoltagePercent(double? generator, double? bus)
        {
            if (generator == null || bus == null || bus.Value <= 0)
                return null;
            return (float)(Math.Abs(bus.Value - generator.Value) / bus.Value * 100);
        }

        /// <summary>
        /// The frequency difference in Hz: bus 60.2 and generator 59.9 give 0.3.
        /// </summary>
        public static float? Frequency(double? generator, double? bus)
        {
            if (generator == null || bus == null)
                return null;
            return (float)Math.Abs(bus.Value - generator.Value);
        }
    }
}
