/*
 * Narrows the device parameter grid by group name before the standard filter runs. A group that
 * contains any explicitly shown text is always accepted, even against the name search. Otherwise a
 * group that contains any filter text is hidden, and all other rows go to the base filter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using Brivetia.SiteTech.Network;

namespace Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices
{
    internal class Apm603DeviceParametersView : DeviceParametersView
    {
        private HashSet<string> groupFilters;
        private HashSet<string> explicitlyShownGroups;

        public Apm603DeviceParametersView(Device device, string[] parameterGroupFilters, string[] explicitlyShownGroups) : base(device)
        {
            groupFilters = new HashSet<string>(parameterGroupFilters);
            this.explicitlyShownGroups = new HashSet<string>(explicitlyShownGroups);
        }

        protected override void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            ParameterDefinition definition = e.Item as ParameterDefinition;

            if (explicitlyShownGroups.Any(s => definition.Group.Contains(s)))
            {
                e.Accepted = true;
                return;
            }

            // Shown groups are checked first, so a group that matches both lists is shown.
            if (groupFilters.Any(s => definition.Group.Contains(s)))
            {
                e.Accepted = false;
                return;
            }

            base.CollectionViewSource_Filter(sender, e);
        }
    }
}
