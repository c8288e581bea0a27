using System.Windows;
using System.Windows.Controls;
using Brivetia.SiteTech.UI.Views.Config_IO.Card;

namespace Brivetia.SiteTech.UI.Views.Config_IO.Board
{
	/// <summary>
	/// Selects the appropriate DataTemplate based upon the type of the item being templated.
	/// </summary>
	class CardTemplateSelector : DataTemplateSelector
	{
		/// <summary>
		/// Selects DataTemplates based on the type of the item being templated.
		/// </summary>
		/// <param name="item">The item being templated.</param>
		/// <param name="container">The container.</param>
		/// <returns>A DataTemplate appropriate for the item being templated.</returns>
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			// Expects a ContentPresenter container; any other container leaves element null and
			// FindResource throws for a matching item.
			FrameworkElement element = container as ContentPresenter;

			// CompletedCard is tested before CardUI so it gets its own template even if it also
			// derives from CardUI. Other item types get null, the default template.
			if (item is CompletedCard)
			{
				return element.FindResource("CompletedCardTemplate") as DataTemplate;
			}
			if (item is CardUI)
			{
				return element.FindResource("NewCardTemplate") as DataTemplate;
			}

		    return null;
		}
	}
}
