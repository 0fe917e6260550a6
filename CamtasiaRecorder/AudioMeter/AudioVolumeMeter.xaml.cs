/*
 * Code-behind for a user control that only loads its XAML-defined volume meter.
 */
using System.Windows;
using System.Windows.Controls;

namespace CamtasiaRecorder.AudioMeter
{
    public partial class AudioVolumeMeter : UserControl
    {
        public AudioVolumeMeter()
        {
            InitializeComponent();
        }
    }
}
