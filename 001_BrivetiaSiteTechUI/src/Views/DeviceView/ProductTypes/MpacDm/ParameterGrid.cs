#region Using Directives

using System;
using System.Windows.Controls;
using Brivetia.SiteTech.Network;

#endregion

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    /// <summary>
    /// A grid whose columns are always added in code, with virtualization off so every row and
    /// column is realized.
    /// </summary>
    public class ParameterGrid : DataGrid
    {
        public ParameterGrid()
        {
            AutoGenerateColumns = false;
            EnableColumnVirtualization = false;
            EnableRowVirtualization = false;
            CanUserAddRows = false;
        }

        /// <summary>
        /// Device and ElementType are only stored here for whoever builds the grid's content.
        /// </summary>
        public Device Device { get; set; }
        public Type ElementType { get; set; }
    }
}
