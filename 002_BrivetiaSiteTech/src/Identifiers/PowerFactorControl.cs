/*
 * Power factor direction: Leading is 0 and Lagging is 1.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    public enum PowerFactorControl
    {
        Leading, 
        Lagging
    }
}
