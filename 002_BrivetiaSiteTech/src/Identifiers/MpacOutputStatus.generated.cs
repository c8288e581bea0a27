using System;
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Output Statuses.
/// </summary>
[Flags]
public enum MpacOutputStatus {
	None = 0x0,
	Output1 = 0x1,
	Output2 = 0x2,
	Output3 = 0x4,
	Output4 = 0x8,
	Output5 = 0x10,
	Output6 = 0x20,
	Output7 = 0x40,
	Output8 = 0x80,
	Output9 = 0x100,
	Output10 = 0x200,
	Output11 = 0x400,
	Output12 = 0x800,
	Output13 = 0x1000,
	Output14 = 0x2000,
	Output15 = 0x4000,
	Output16 = 0x8000,
}
}
