[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("BrivetiaSiteTech.Tests")]

namespace Brivetia.SiteTech.Network
{
    using System;
    using System.Timers;

    #region AssemblyInfo

    internal class MagicAttribute : Attribute
    { }

    internal class NoMagicAttribute : Attribute
    { }

    #endregion
}
