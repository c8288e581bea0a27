/*
 * Protocol configured for an RS-485 port; zero means no protocol is configured.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum Rs485CommProtocol
	{
        NotConfigured = 0,
        Modbus = 1,
        Pgen1 = 2,
        Pgen2 = 3
	}
}
