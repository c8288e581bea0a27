/*
 * Names each hardware output as a single-bit flag, so a combined output state is built with
 * bitwise OR and one output is tested with AND.
 */
using System;
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Data Mount Hardware Outputs.
/// </summary>
[Flags]
public enum MpacDmHardwareOutputs {
	None = 0x0,
	Source2EngineStartControl = 0x1,
	ProgrammableOutput1 = 0x2,
	ProgrammableOutput2 = 0x4,
	RelayK1Control = 0x8,
	RelayK2Control = 0x10,
	RelayK3Control = 0x20,
	RelayK4Control = 0x40,
	Source1AvailableIndicator = 0x80,
	ContactorInSource1PositionIndicator = 0x100,
	Source2AvailableIndicator = 0x200,
	ContactorInSource2PositionIndicator = 0x400,
	NotInAutoIndicator = 0x800,
	WarningIndicator = 0x1000,
	/// <summary>
	/// Bit 15; bits 0x2000 and 0x4000 have no member here.
	/// </summary>
	VoltageHighGainSelectControl = 0x8000,
}
}
