/*
 * Packs a quality code into one byte: QualityMask selects the top two bits, StatusMask also takes
 * the middle bits, and LimitMask selects the low two.
 */
using System;
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// OPC Quality Codes
/// </summary>
[Flags]
public enum OpcQuality {
	None = 0x0,
	Good = 0xC0,
	LocalOverride = 0xD8,
	Uncertain = 0x40,
	LastUsable = 0x44,
	SensorCalibration = 0x50,
	LimitExceeded = 0x54,
	Subnormal = 0x58,
	Bad = 0x0,
	ConfigError = 0x4,
	NotConnected = 0x8,
	DeviceFailure = 0xC,
	SensorFailure = 0x10,
	LastKnown = 0x14,
	CommFailure = 0x18,
	OutOfService = 0x1C,
	WaitingForInitialData = 0x20,
	NoLimit = 0x0,
	Low = 0x1,
	High = 0x2,
	Constant = 0x3,
	/// <summary>
	/// Example: LocalOverride 0xD8 AND QualityMask gives 0xC0, which is Good; AND LimitMask gives
	/// 0, which is NoLimit.
	/// </summary>
	QualityMask = 0xC0,
	StatusMask = 0xFC,
	LimitMask = 0x3,
}
}
