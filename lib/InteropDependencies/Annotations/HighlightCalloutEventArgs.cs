/*
 * Carries the highlight settings of the selection, and each value has a flag saying whether it can
 * be reverted. The colour also has an indeterminate flag, and InvertHighlight is nullable.
 */
using System;
using System.Windows.Media;

namespace InteropDependencies.Annotations
{
    public class HighlightCalloutEventArgs : EventArgs
    {
        public Color HighlightColor { get; set; }
        public bool HighlightColorIsIndeterminate { get; set; }
        public double Alpha { get; set; }
        public bool? InvertHighlight { get; set; }
        public bool IsColorRevertable { get; set; }
        public bool IsAlphaRevertable { get; set; }
        public bool IsInvertRevertable { get; set; }
    }
}
