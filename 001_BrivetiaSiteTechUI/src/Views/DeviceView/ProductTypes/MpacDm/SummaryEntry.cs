/*
 * Row that pairs a display name with a ParameterDefinition; both properties stay null until
 * assigned.
 */
#region Using Directives

using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.Identifiers;
using Brivetia.SiteTech.Network;

#endregion

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    public class SummaryEntry
    {
        public string Name { get; set; }
        public ParameterDefinition Parameter { get; set; }
    }
}
