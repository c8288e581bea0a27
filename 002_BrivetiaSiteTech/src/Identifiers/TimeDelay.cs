/*
 * Names the configurable time delays; each gets an implicit code counting up from None 0 in
 * declaration order.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum TimeDelay
	{
        None = 0,
        AfterCrankDisconnectFaultInhibit,
        EngineHighIntakeAirTemperatureShutdown,
        EngineIntakeAirTemperatureSignalLoss,
        EngineLowCoolantLevelShutdown,
        EngineHighOilTemperatureShutdown,
        EngineOilTemperatureSignalLoss,
        EngineLowOilPressureWarning,
        EngineLowOilPressureShutdown,
        EngineOilPressureSignalLoss,
        EngineHighCoolantTemperatureWarning,
        EngineHighCoolantTemperatureShutdown,
        EngineCoolantTemperatureSignalLoss,
        LossOfACSensing,
        EngineAirDamperShutdown,
        GensetLoadShedFrequency,
        LossEcmComm,
        GensetLowBatteryVoltage,
        GensetHighBatteryVoltage,
        GensetBatteryLowCrankingVoltage,
        GensetOverFrequency,
        GensetShortTermUnderFrequency,
        /// <summary>
        /// This is the last member, with value 22; adding members anywhere but the end renumbers
        /// those after them.
        /// </summary>
        GensetLongTermUnderFrequency
	}
}
