/*
 * Picks a data template from the fixed edition rather than from the item, so every item gets the
 * same template. Each of the four editions maps to one settable template property.
 */
using System.Windows;
using System.Windows.Controls;

namespace EditionConstantsCS
{
	public class EditionConstantsTemplateSelector : DataTemplateSelector
	{
		public DataTemplate RetailTemplate { get; set; }
		public DataTemplate CnJTemplate { get; set; }
		public DataTemplate PassiveLicensingTemplate { get; set; }
		public DataTemplate BetaTemplate { get; set; }
		/// <summary>
		/// A template property left unset makes this return null for that edition.
		/// </summary>
		public override DataTemplate SelectTemplate(object item, DependencyObject container)
		{
			switch (EditionConstants.EditionId)
			{
				case EditionType.Retail:
					return RetailTemplate;
				case EditionType.ChinesePartner:
					return CnJTemplate;
				case EditionType.Passive:
					return PassiveLicensingTemplate;
				case EditionType.Beta:
					return BetaTemplate;
			}
			// Reached only for an EditionType value outside the four named cases, deferring to the
			// default selection.
			return base.SelectTemplate(item, container);
		}
	}
}
