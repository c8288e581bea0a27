using System;

namespace Brivetia.SiteTech.Network.Annotations
{
    /// <summary>
    /// How a symbol is used implicitly.
    /// </summary>
    [Flags]
    public enum ImplicitUseKindFlags
    {
        /// <summary>
        /// Default is 7, which equals Access, Assign and InstantiatedWithFixedConstructorSignature
        /// together.
        /// </summary>
        Default = 7,
        Access = 1,
        Assign = 2,
        InstantiatedWithFixedConstructorSignature = 4,
        InstantiatedNoFixedConstructorSignature = 8
    }
}
