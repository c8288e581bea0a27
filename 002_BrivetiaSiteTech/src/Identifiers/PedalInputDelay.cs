/*
 * Lists pedal input delay states; values run implicitly from EngineNotRunning 0 to NotActive 3.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    public enum PedalInputDelay
    {
    	EngineNotRunning, 
         Active,
         ActiveTimeTooShort, 
         NotActive 
    }
}
