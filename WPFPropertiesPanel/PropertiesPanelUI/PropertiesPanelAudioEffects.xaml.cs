/*
 * Code-behind for a user control that adds two dependency properties: a flag that starts as true,
 * and a collection of effect definitions. Because both are dependency properties, they can serve
 * as data binding targets. The CLR wrappers only forward to GetValue and SetValue, so the values
 * are stored in the WPF property system rather than in fields.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using InteropDependencies.Effects;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    /// <summary>
    /// Interaction logic for PropertiesPanelAudioEffects.xaml
    /// </summary>
    public partial class PropertiesPanelAudioEffects : UserControl
    {
        public PropertiesPanelAudioEffects()
        {
            this.InitializeComponent();
        }

        public bool ShowClipSpeed
        {
            get { return (bool)this.GetValue(ShowClipSpeedProperty); }
            set { this.SetValue(ShowClipSpeedProperty, value); }
        }

        public static readonly DependencyProperty ShowClipSpeedProperty =
            DependencyProperty.Register("ShowClipSpeed", typeof(bool), typeof(PropertiesPanelAudioEffects), new PropertyMetadata(true));

        public ObservableCollection<EffectDef> EffectsList
        {
            get { return (ObservableCollection<EffectDef>)this.GetValue(EffectsListProperty); }
            set { this.SetValue(EffectsListProperty, value); }
        }

        /// <summary>
        /// No default metadata is given, so this reads null until a caller or a binding supplies a
        /// collection.
        /// </summary>
        public static readonly DependencyProperty EffectsListProperty =
        DependencyProperty.Register("EffectsList", typeof(ObservableCollection<EffectDef>), typeof(PropertiesPanelAudioEffects));
    }
}
