using System;
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing MPAC Input Statuses.
/// </summary>
[Flags]
public enum MpacInputStatus {
	None = 0x0,
	Input1 = 0x1,
	Input2 = 0x2,
	Input3 = 0x4,
	Input4 = 0x8,
	Input5 = 0x10,
	Input6 = 0x20,
	Input7 = 0x40,
	Input8 = 0x80,
	Input9 = 0x100,
	Input10 = 0x200,
	Input11 = 0x400,
	Input12 = 0x800,
	Input13 = 0x1000,
	Input14 = 0x2000,
	Input15 = 0x4000,
	Input16 = 0x8000,
}
}
