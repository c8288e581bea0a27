using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    /// <summary>
    /// Phase rotation options for the NGC for the EIM. The phase rotation setting are A-B-C and C-B-A.
    /// </summary>
	public enum PhaseRotationNgc
	{
		/// <summary>
		/// Unlike PhaseRotation there is no Disabled member, so ABC is 0 here and CBA is 1.
		/// </summary>
		ABC, 
		CBA
	}
}
