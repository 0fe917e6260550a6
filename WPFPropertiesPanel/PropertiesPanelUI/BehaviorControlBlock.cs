/*
 * A templated control that, once its template is applied, binds the template's named text box to
 * the Value property of the data context, formatting it with the view model's string format.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using NeverTranslateNS;
using WPFPropertiesPanel.ViewModel.Behaviors;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    [TemplatePart(Name = "PART_SliderBlockTextBox", Type = typeof(TextBox))]
    public class BehaviorControlBlock : Control
    {
        /// <summary>
        /// Points the default style key at this type so the control gets its own theme style
        /// instead of the plain Control style.
        /// </summary>
        static BehaviorControlBlock()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BehaviorControlBlock),
                new FrameworkPropertyMetadata(typeof(BehaviorControlBlock)));
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            var partSliderBlockTextBox = 
                GetTemplateChild(NeverTranslateClass.NeverTranslate("PART_SliderBlockTextBox")) as TextBox;
            var viewModel = DataContext as BehaviorControlBlockViewModel;

            // The text box stays unbound when the part is missing or the data context is not the
            // expected view model.
            if (partSliderBlockTextBox == null || viewModel == null) return;

            // There is no Source, so the path resolves against the text box's inherited data
            // context. The Explicit trigger means edits reach Value only when UpdateSource is
            // called on the binding expression.
            var binding = new Binding
            {
                Path = new PropertyPath(NeverTranslateClass.NeverTranslate("Value")), 
                UpdateSourceTrigger = UpdateSourceTrigger.Explicit,
                StringFormat = viewModel.TextBoxStringFormat
            };

            partSliderBlockTextBox.SetBinding(TextBox.TextProperty, binding);
        }
    }
}
