using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// See documentation for Phase Connection in Appendix C.
    /// </summary>
	public enum PhaseConnection
	{
		/// <summary>
		/// Implicit values from 0; keep the order in step with VoltagePhaseConnection, which lists
		/// the same members.
		/// </summary>
		SinglePhase, 
		SinglePhaseDogleg, 
		ThreePhaseWye, 
		ThreePhaseDelta
	}
}
