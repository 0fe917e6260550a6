/*
 * Supplies a text box validation behavior that rejects null, empty or whitespace-only input.
 * CreateValidationRule returns a fresh instance of the nested rule on each call. That rule returns
 * a failed result carrying the resource message, or a passing result with no error content.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using WPFCommonControls.AttachedBehaviors;

namespace WPFPropertiesPanel.AttachedBehaviors
{
    public class QuizTextBoxEmptyValidationBehavior : BaseValidationRuleTextBoxBehavior
    {
        protected override ValidationRule CreateValidationRule()
        {
            return new QuizTextBoxEmptyValidationRule();
        }

        #region QuizTextBoxEmptyValidationRule

        private class QuizTextBoxEmptyValidationRule : ValidationRule
        {
            public override ValidationResult Validate(object value, CultureInfo cultureInfo)
            {
                // Null is checked before the cast so that a missing value fails with the same
                // message as blank text instead of reaching Trim.
                if (value == null)
                {
                    return new ValidationResult(false, WPFElementsRes.Properties.Resources.IDS_Quiz_NameEmptyValidationRuleText);
                }

                // The value must be a string, because any other type makes this cast throw
                // InvalidCastException.
                var input = (String)value;
                // Trim makes whitespace count as empty, so "   " becomes "" and fails.
                if (string.IsNullOrEmpty(input.Trim()))
                {
                    return new ValidationResult(false, WPFElementsRes.Properties.Resources.IDS_Quiz_NameEmptyValidationRuleText);
                }

                return new ValidationResult(true, null);
            }
        }

        #endregion
    }
}
