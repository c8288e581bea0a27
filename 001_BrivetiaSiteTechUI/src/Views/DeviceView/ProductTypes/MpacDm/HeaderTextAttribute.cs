/*
 * Attribute for properties only, carrying a header text in its public HeaderText field.
 */
using System;

namespace Brivetia.SiteTech.UI.Views.DeviceView.ProductTypes.MpacDm
{
    [AttributeUsage(AttributeTargets.Property)]
    public class HeaderTextAttribute : Attribute
    {
        public string HeaderText;

        public HeaderTextAttribute(string headerText)
        {
            HeaderText = headerText;
        }
    }
}
