using System.Diagnostics.CodeAnalysis;
// ReSharper disable InconsistentNaming

// ReSharper disable CheckNamespace
namespace Brivetia.SiteTech.Identifiers
{
    public enum SpecialFunction
    {
        /// <summary>
        /// NoFunction is 0 and Function1 is 1.
        /// </summary>
        NoFunction, 
        Function1
    }
}
