/*
 * Lists passive regeneration status codes, numbered 0 to 3 explicitly.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum PassiveRegenStatus
	{
		NotActive = 0,
		Active = 1,
		NotUsed = 2,
		NotAvailable = 3		
	}
}
