/*
 * Programming modes with implicit values: Invalid 0, Off 1, Local 2, Remote 3.
 */
using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

namespace Brivetia.SiteTech.Identifiers
{
    public enum ProgrammingMode
    {
        Invalid, 
        Off, 
        Local, 
        Remote
    }
}
