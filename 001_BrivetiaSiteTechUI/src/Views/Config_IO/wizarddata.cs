/*
 * A plain container of three public string fields with no behaviour.
 */
namespace Brivetia.SiteTech.UI.Views.Config_IO
{
	public class WizardData
	{
		public string IoValue;

		public string Comments;

		public string ScalarValue;
	}
}
