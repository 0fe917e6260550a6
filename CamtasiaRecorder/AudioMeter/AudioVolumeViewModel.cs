/*
 * Holds a bindable integer volume, and SetProperty raises PropertyChanged only when the new value
 * differs.
 */
using Prism.Mvvm;

namespace CamtasiaRecorder.AudioMeter
{
    public class AudioVolumeViewModel : BindableBase
    {
        private int _volume;

        public int Volume
        {
            get => _volume;
            set
            {
                SetProperty(ref _volume, value);
            }
        }
    }
}
