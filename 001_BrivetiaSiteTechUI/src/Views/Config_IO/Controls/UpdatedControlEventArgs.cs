/*
 * Carries a template's update (control type, value and next page name) that
 * OutputUC.UserUpdatedControl reads; all three are fixed at construction and exposed read-only.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Controls.Primitives;

using SiteTech.Utilities;
using Brivetia.SiteTech.UI.Views.Config_IO.Controls;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
    #region UpdatedControlEventArgs
    internal class UpdatedControlEventArgs : RoutedEventArgs
    {
        private string _ControlData;
        private string _NextView;
        private string _ControlType;

        /// <summary>
        /// The constructor is internal, so only this assembly can build these args, and no
        /// RoutedEvent is assigned here.
        /// </summary>
        internal UpdatedControlEventArgs(string controlType, string controlData, string nextView)
        {
            _ControlData = controlData;
            _NextView = nextView;
            _ControlType = controlType;
        }
        public string ControlData { get { return _ControlData; } }
        public string controlType { get { return _ControlType; } }
        public string NextView { get { return _NextView; } }

    }
    #endregion
}
