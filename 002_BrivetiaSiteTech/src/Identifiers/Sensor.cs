/*
 * Sensor types keyed by explicit codes, most names carrying a part number. The codes skip values;
 * for example, 2 to 10 and 13 are unused.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Sensor Table
    /// </summary>

	public enum Sensor
	{
		None = 0,

        FuelLevel = 1,

        CoolantTemperatureGM38523 = 11,

        CoolantTemperatureGM39601 = 12,

        CoolantTemperature268298 = 14,

        CoolantTemperatureGM88817 = 15,

        CoolantTemperatureGM94527 = 16,

        AirTemperatureGM28823 = 21,

        OilPressure343473 = 31,

        OilPressure343474 = 32,

        OilPressure364388 = 33,

        OilPressure264390 = 34,

        /// <summary>
        /// The three tank-count fuel level variants use consecutive codes 35 to 37.
        /// </summary>
        FuelLevelWith1Tank = 35,

        FuelLevelWith2Tanks = 36,

        FuelLevelWith4Tanks = 37,

        TemperatureGM93708 = 38,

        PressureGM96251 = 39,

        PressureGM96252 = 40,

        PressureGM102100 = 41,

        TemperatureGM39458 = 42,

        PressureGM105219 = 43,

        PressureGM107196 = 44,

        TemperatureGM119360 = 45,

        Temperature11101002201 = 46
	}
}
