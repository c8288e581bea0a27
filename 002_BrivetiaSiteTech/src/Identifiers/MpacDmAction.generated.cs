using System;
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Data Mount Actions.
/// </summary>
[Flags]
public enum MpacDmAction {
	None = 0x0,
	ResetMaintenanceRecords = 0x1,
	StartPeakShave = 0x2,
	EndPeakShave = 0x4,
	StartLoadedRemoteTest = 0x8,
	StartUnloadedRemoteTest = 0x10,
	EndRemoteTest = 0x40,
	ForceTransferToOff = 0x80,
	ReleaseForcedTransferToOff = 0x100,
	EndTimeDelay = 0x200,
	StartSynchCheck = 0x400,
	EndSynchCheck = 0x800,
}
}
