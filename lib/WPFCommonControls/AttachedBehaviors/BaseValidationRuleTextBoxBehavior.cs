using System.Windows.Controls;
using System.Windows.Data;
using Microsoft.Xaml.Behaviors;

namespace WPFCommonControls.AttachedBehaviors
{
    /// <summary>
    /// Adds the rule a derived behavior creates to the binding of the text box's Text.
    /// </summary>
    public abstract class BaseValidationRuleTextBoxBehavior : Behavior<TextBox>
    {
        protected abstract ValidationRule CreateValidationRule();

        protected override void OnAttached()
        {
            BindingOperations.GetBinding(AssociatedObject, TextBox.TextProperty)?.ValidationRules.Add(CreateValidationRule());
        }
    }
}
