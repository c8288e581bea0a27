/*
 * Hosts a view whose filter call forwards the same text to each nested ParametersView, so all
 * their parameter lists narrow together.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace Brivetia.SiteTech.UI.Views.MultideviceParametersView
{
    public partial class MultiDeviceParamView
    {
        public MultiDeviceParamView()
        {
            InitializeComponent();
        }

        public void FilterParams(string text)
        {
            // Telerik's ChildrenOfType searches this view's visual tree, so only ParametersView
            // instances currently present are filtered.
            var parametersViews = this.ChildrenOfType<ParametersView>();
            foreach (var parametersView in parametersViews)
            {
                parametersView.FilterParmsWith(text);
            }
        }
    }
}
