/*
 * Shows a titled list of menu items beside a check box, and reports the box state to the base
 * template as the string "true" or "false" under "checkBox". It sends that state together with the
 * NextPage of the first list item, which is read by deserializing that item's text as JSON.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.UI.Views.Config_IO.Card;
using Newtonsoft.Json;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Controls
{
	public partial class CheckBoxTemplate : BaseTemplate
	{
		private IList objectList;
		private string checkBoxValue = "false";

		public CheckBoxTemplate(object content, string title)
		{
			InitializeComponent();
			objectList = content as IList;
			menuItemsList.ItemsSource = objectList;
			sectionTitle.Text = title;
			// The list must hold at least one item, and "false" is reported here so that a value
			// exists before any click.
			MenuItem menuItem = JsonConvert.DeserializeObject<MenuItem>(objectList[0].ToString());
			base.UserUpdatedControl("checkBox", checkBoxValue, menuItem.NextPage);
		}

		private void CheckBox_Click(object sender, RoutedEventArgs e)
		{
			CheckBox checkBox = (CheckBox)sender;
			if (checkBox.IsChecked ?? false)
			{
				checkBoxValue = "true";
			}
			else
			{
				checkBoxValue = "false";
			}
			MenuItem menuItem = JsonConvert.DeserializeObject<MenuItem>(objectList[0].ToString());
			base.UserUpdatedControl("checkBox", checkBoxValue, menuItem.NextPage);
		}
	}
}
