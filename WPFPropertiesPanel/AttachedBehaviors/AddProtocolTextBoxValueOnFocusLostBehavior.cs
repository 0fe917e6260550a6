/*
 * Rewrites a TextBox's text whenever it loses focus by passing the text through
 * EffectHelper.FixUpHotspotURL and assigning the result back.
 */
namespace WPFPropertiesPanel.AttachedBehaviors
{
    using Microsoft.Xaml.Behaviors;

    using System.Windows;
    using System.Windows.Controls;

    using WPFCommonFiles.Helpers;

    public class AddProtocolTextBoxValueOnFocusLostBehavior : Behavior<TextBox>
    {
        protected override void OnAttached()
        {
            AssociatedObject.LostFocus += OnLostFocus;
            // Both LostFocus and LostKeyboardFocus are hooked, so one focus change can run the
            // handler twice; OnDetaching removes the same pair.
            AssociatedObject.LostKeyboardFocus += OnLostFocus;
        }

        protected override void OnDetaching()
        {
            AssociatedObject.LostFocus -= OnLostFocus;
            AssociatedObject.LostKeyboardFocus -= OnLostFocus;
        }

        private void OnLostFocus(object sender, RoutedEventArgs e)
        {
            string urlToFix = AssociatedObject.Text;
            EffectHelper.FixUpHotspotURL(ref urlToFix);
            AssociatedObject.Text = urlToFix;
        }
    }
}
