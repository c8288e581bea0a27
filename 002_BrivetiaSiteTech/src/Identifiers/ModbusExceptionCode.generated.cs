using System;
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Modbus Exception Code.
/// </summary>
public enum ModbusExceptionCode {
	IllegalFunction = 0x1,
	IllegalDataAddress = 0x2,
	IllegalDataValue = 0x3,
	SlaveDeviceFailure = 0x4,
	Acknowledge = 0x5,
	SlaveDeviceBusy = 0x6,
	MemoryParityError = 0x8,
	GatewayPathUnavailable = 0xA,
	GatewayTargetDeviceFailedToRespond = 0xB,
}
}
