using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// See documentation for Voltage Phase Connection in Appendix C.
    /// </summary>
	public enum VoltagePhaseConnection
	{
		/// <summary>
		/// Same members and order as PhaseConnection, so values cast between them line up.
		/// </summary>
		SinglePhase, 
		SinglePhaseDogleg, 
		ThreePhaseWye, 
		ThreePhaseDelta
	}
}
