/*
 * Chooses which parameter definitions the device's collection view shows by matching substrings of
 * each definition's group. Show matches override hide matches, and all other definitions use the
 * base view's filter.
 */
using Brivetia.SiteTech.Network;
using Brivetia.SiteTech.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace Brivetia.SiteTech.UI.DeviceSpecific.DeviceView.LegacyDevices
{
    public class MpacDmParametersView : DeviceParametersView
    {
        HashSet<string> groupFilters;
        HashSet<string> explicitlyShownGroups;

        public MpacDmParametersView(Device device, string[] parameterGroupFilters, string[] explicitlyShownGroups)
            : base(device)
        {
            this.groupFilters = new HashSet<string>(parameterGroupFilters);
            this.explicitlyShownGroups = new HashSet<string>(explicitlyShownGroups);
        }

        protected override void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            ParameterDefinition definition = e.Item as ParameterDefinition;

            // Contains is a substring test, so "Alarm" also matches group "AlarmLimits". Checking
            // this first keeps a group in both sets visible.
            if (explicitlyShownGroups.Any(s => definition.Group.Contains(s)))
            {
                e.Accepted = true;
                return;
            }

            if (groupFilters.Any(s => definition.Group.Contains(s)))
            {
                e.Accepted = false;
                return;
            }

            // Only groups found in neither set reach the base rule.
            base.CollectionViewSource_Filter(sender, e);
        }
    }
}
