/*
 * Lists the events of OutputEvent750, with codes equal through TestModeActive (45) and one higher
 * afterwards.
 */
namespace Brivetia.SiteTech.Identifiers
{
	public enum OutputEvent750v2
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
		/// <summary>
		/// Casting by number between the two enums mismatches from here: 53 is CommonAlarmActive in
		/// OutputEvent750 but InPhaseMonitorSynching here.
		/// </summary>
		InPhaseMonitorSynching = 53,
		CommonAlarmActive = 54,
		Source1PhaseRotationError = 59,
		Source2PhaseRotationError = 66,
		FailureToAcquireStandby = 69,
		FailureToTransfer = 71,
		AuxiliarySwitchFault = 74,
		AuxiliarySwitchOpen = 75,
		CommonAlarm2Active = 90,
	}
}
