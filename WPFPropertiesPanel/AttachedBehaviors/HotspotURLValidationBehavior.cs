/*
 * Overrides CreateValidationRule of BaseValidationRuleTextBoxBehavior to supply a validation rule
 * for a TextBox. The rule rejects a null, empty or whitespace-only value with the resource message
 * IDS_URLValidationRuleText and accepts anything else.
 */
namespace WPFPropertiesPanel.AttachedBehaviors
{
    using WPFCommonControls.AttachedBehaviors;

    using System;
    using System.Globalization;
    using System.Windows.Controls;

    using ResProps = WPFElementsRes.Properties.Resources;

    public class HotspotURLValidationBehavior : BaseValidationRuleTextBoxBehavior
    {
        class HotspotURLValidationRule : ValidationRule
        {
            public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
                if (value == null)
                {
                    return new ValidationResult(false, ResProps.IDS_URLValidationRuleText);
                }

                // The cast assumes the value is a string. A value such as "   " trims to empty and
                // fails, while any non-blank text passes because no URL format is checked.
                if (String.IsNullOrEmpty(((string)value).Trim()))
                {
                    return new ValidationResult(false, ResProps.IDS_URLValidationRuleText);
                }

                return new ValidationResult(true, null);
            }
        }

        protected override ValidationRule CreateValidationRule()
        {
            return new HotspotURLValidationRule();
        }
    }
}
