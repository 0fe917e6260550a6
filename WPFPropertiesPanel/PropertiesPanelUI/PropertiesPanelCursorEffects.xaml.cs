/*
 * Backs a WPF user control that loads its XAML content and exposes an observable collection of
 * EffectDef items as a bindable dependency property, so markup or a parent can supply the list.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class PropertiesPanelCursorEffects : UserControl
    {

        public PropertiesPanelCursorEffects()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Registered with a null default, so EffectsList stays null until a binding or caller
        /// assigns a collection.
        /// </summary>
        public static readonly DependencyProperty EffectsListProperty =
            DependencyProperty.Register(nameof(EffectsList),
                typeof(ObservableCollection<InteropDependencies.Effects.EffectDef>),
                typeof(PropertiesPanelCursorEffects),
                new PropertyMetadata(null));

        public ObservableCollection<InteropDependencies.Effects.EffectDef> EffectsList
        {
            get { return (ObservableCollection<InteropDependencies.Effects.EffectDef>)GetValue(EffectsListProperty); }
            set { SetValue(EffectsListProperty, value); }
        }
    }
}
