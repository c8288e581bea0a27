using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Windows.Controls;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Pages
{
    class ChildControls
    {
        List<object> lstChildren;

        /// <summary>
        /// Returns every descendant of the parent in depth-first order, parent excluded. A null
        /// parent throws ArgumentNullException. The level argument is passed down but does not
        /// limit depth.
        /// </summary>
        public List<object> GetChildren(Visual p_vParent, int p_nLevel)
        {
            if (p_vParent == null)
            {
                throw new ArgumentNullException("p_vParent", "Element is null!");
            }
            // A new list per call, so results from an earlier call are not mixed in; the instance
            // must not be shared across concurrent calls.
            lstChildren = new List<object>();
            GetChildControls(p_vParent, p_nLevel);

            return lstChildren;
        }

        private void GetChildControls(Visual p_vParent, int p_nLevel)
        {

            // Iterate through the parent hierarchy.
            for (int x = 0; x <= VisualTreeHelper.GetChildrenCount(p_vParent) - 1; x++)
            {
                // Use the VisualTreeHelper to iterate the parent.
                Visual child = (Visual)VisualTreeHelper.GetChild(p_vParent, x);

                // Each child is added before its own children are visited, giving pre-order.
                lstChildren.Add(child);
                // If there are children in this level,
                // call this method again for the next level.
                if (VisualTreeHelper.GetChildrenCount(child) > 0)
                {
                    GetChildControls(child, p_nLevel + 1);
                }
            }
        }
    }
}
