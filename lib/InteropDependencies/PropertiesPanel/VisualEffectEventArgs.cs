/*
 * Carries clip speed with its original duration, the media duration, chroma key inversion and the
 * last device frame name.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class VisualEffectEventArgs : EventArgs
    {
        public double ClipSpeedValue { get; set; }
        public double ClipSpeedOriginalDuration { get; set; }
        public double MediaDuration { get; set; }
        public bool ChromaKeyInvert { get; set; }
        public string LastDeviceFrameName { get; set; }
    }
}
