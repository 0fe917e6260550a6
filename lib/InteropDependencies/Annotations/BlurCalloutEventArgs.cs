/*
 * Carries the blur settings of the selected callouts. InvertBlur is nullable, so it has a third
 * state beside true and false, and each value has its own revertable flag.
 */
using System;

namespace InteropDependencies.Annotations
{
    public class BlurCalloutEventArgs : EventArgs
    {
        public bool? InvertBlur { get; set; }
        public double Intensity { get; set; }
        public bool IntensityRevertable { get; set; }
        public bool InvertBlurRevertable { get; set; }
    }
}
