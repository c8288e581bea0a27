/*
 * Contact type of a switch input: normally open 0, normally closed 1.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
	public enum SwitchType
	{
		NormallyOpen, 
		NormallyClosed
	}
}
