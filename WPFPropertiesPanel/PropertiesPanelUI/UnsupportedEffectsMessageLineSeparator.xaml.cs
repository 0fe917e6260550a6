/*
 * Code-behind for a separator control. It exposes a bindable PropertiesShowing flag, false by
 * default, for its XAML and its users to bind to. The constructor only loads the XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace WPFPropertiesPanel.PropertiesPanelUI
{
    public partial class UnsupportedEffectsMessageLineSeparator : UserControl
    {
        /// <summary>
        /// The registered name must match the CLR wrapper's name exactly, or XAML bindings and
        /// setters will not resolve it.
        /// </summary>
        public static readonly DependencyProperty PropertiesShowingProperty =
            DependencyProperty.Register("PropertiesShowing", typeof(bool),
                                        typeof(UnsupportedEffectsMessageLineSeparator), new PropertyMetadata(false));

        public bool PropertiesShowing
        {
            // The wrapper only forwards to GetValue and SetValue. Bindings and styles write the
            // dependency property directly, so extra logic placed here would not run for them.
            get { return (bool)GetValue(PropertiesShowingProperty); }
            set { SetValue(PropertiesShowingProperty, value); }
        }

        public UnsupportedEffectsMessageLineSeparator()
        {
            InitializeComponent();
        }
    }
}
