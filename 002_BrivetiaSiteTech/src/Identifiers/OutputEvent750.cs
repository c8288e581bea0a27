/*
 * Names output event codes as integers; the values are sparse and start at 32, so casting an
 * unlisted number yields an unnamed value rather than an error.
 */
namespace Brivetia.SiteTech.Identifiers
{
	public enum OutputEvent750
	{
		NoOutput = 32,
		Undefined = 33,
		ContactorInPreferredPosition = 36,
		ContactorInStandbyPosition = 37,
		ContactorInSource1Position = 39,
		ContactorInSource2Position = 40,
		NotInAuto = 41,
		ExerciserActive = 44,
		TestModeActive = 45,
		InPhaseMonitorSynching = 52,
		CommonAlarmActive = 53,
		Source1PhaseRotationError = 58,
		Source2PhaseRotationError = 65,
		FailureToAcquireStandby = 68,
		FailureToTransfer = 70,
		AuxiliarySwitchFault = 73,
		AuxiliarySwitchOpen = 74,
		CommonAlarm2Active = 89,
	}
}
