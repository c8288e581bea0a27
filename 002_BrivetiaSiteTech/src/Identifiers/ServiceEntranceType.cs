/*
 * Kind of service entrance device: None is 0, followed by two breaker types and then the
 * contactor.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    public enum ServiceEntranceType
    {
        None,

        InsulatedCaseCircuitBreaker,

        MoldedCaseCircuitBreaker,

        Contactor
	}
}
