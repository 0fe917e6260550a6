/*
 * Combo box item pairing a remix callout fill style with its display text.
 */
using WPFCommonFiles.DataTypes;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    public class RemixCalloutStyleComboBoxItem
    {
        public RemixCalloutFillStyle Style { get; set; }
        public string DisplayString { get; set; }
    }
}
