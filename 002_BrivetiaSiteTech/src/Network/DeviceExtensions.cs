/*
 * Classifies a device address string by its scheme prefix; every test is ordinal and
 * case-sensitive, and each returns false for null.
 */
using System;

namespace Brivetia.SiteTech.Network
{
	public static class DeviceExtensions
	{
		public static bool IsRalvadexAddress(this string address)
		{
			return address != null && address.StartsWith("ralvadex://", StringComparison.Ordinal);
		}

		public static bool IsRalvadexFromAddress(this string address)
		{
			return address != null && address.StartsWith("ralvadex-from://", StringComparison.Ordinal);
		}

		public static bool IsUsbAddress(this string address)
		{
			return address != null && address.StartsWith("ralvadex://@usb/", StringComparison.Ordinal);
		}

		public static bool IsHostedAddress(this string address)
		{
			return address != null && address.StartsWith("urn:hosted:", StringComparison.Ordinal);
		}

		public static bool IsModbusAddress(this string address)
		{
			return address != null && address.StartsWith("modbus://", StringComparison.Ordinal);
		}

		public static bool IsMockAddress(this string address)
		{
			return address != null && address.StartsWith("urn:mock:", StringComparison.Ordinal);
		}
	}
}
