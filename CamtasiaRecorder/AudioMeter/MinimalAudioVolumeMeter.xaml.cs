/*
 * A Border-based meter that loads its XAML in the constructor and exposes a bindable control
 * template for the audio type.
 */
using System.Windows;
using System.Windows.Controls;

namespace CamtasiaRecorder.AudioMeter
{
    public partial class MinimalAudioVolumeMeter : Border
    {
        /// <summary>
        /// Registered without default metadata, so the template is null until it is set or bound.
        /// </summary>
        public static readonly DependencyProperty AudioTypeTemplateProperty =
            DependencyProperty.Register(nameof(AudioTypeTemplate), typeof(ControlTemplate), typeof(MinimalAudioVolumeMeter));

        public MinimalAudioVolumeMeter()
        {
            InitializeComponent();
        }

        public ControlTemplate AudioTypeTemplate
        {
            get => (ControlTemplate)GetValue(AudioTypeTemplateProperty);
            set => SetValue(AudioTypeTemplateProperty, value);
        }
    }
}
