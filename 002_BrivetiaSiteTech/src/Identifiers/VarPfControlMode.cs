using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// The modes for VAR/Pf control.
    /// </summary>
	public enum VarPfControlMode
	{
		/// <summary>
		/// Explicit 0 and 1, so PF control is the default mode.
		/// </summary>
		PfControlMode = 0, 
		VarControlMode = 1
	}
}
