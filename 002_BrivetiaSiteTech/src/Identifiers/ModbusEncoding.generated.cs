using System.Text;
using Ionic.Zip;

namespace Brivetia.SiteTech.Identifiers {
/// <summary>
/// Defines the enumerated values representing Modbus Encoding Types.
/// </summary>
public enum ModbusEncoding {
	None = 0x0,
	Custom = -0x1,
	UInt32Mswf = -0xB,
	Date16 = -0x15,
	Date32 = -0x16,
	Date32WithDayOfWeek = -0x17,
	TimeDate32 = -0x18,
	DateTime48 = -0x19,
	DateTime48WithDayOfWeek = -0x1A,
	TimeDate48 = -0x1B,
	FloatingDate = -0x1C,
	TimeSpanHours = -0x1F,
	TimeSpanSeconds = -0x20,
	Version16 = -0x29,
	Version48 = -0x2A,
}
}
