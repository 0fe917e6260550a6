using System;

namespace InteropDependencies.Annotations
{
    /// <summary>
    /// Annotation state of the selection: each group is null when no such callout is selected.
    /// </summary>
    public class AnnotationEventArgs : EventArgs
    {
        public TextUpdateEventArgs TextUpdateArgs { get; set; }
        public RemixCalloutEventArgs RemixCalloutArgs { get; set; }
        public RemixLineEventArgs RemixLineArgs { get; set; }
        public RemixShapeEventArgs RemixShapeArgs { get; set; }
        public KeystrokeCalloutEventArgs KeystrokeCalloutArgs { get; set; }
        public SketchMotionCalloutEventArgs SketchMotionCalloutArgs { get; set; }
        public HighlightCalloutEventArgs HighlightCalloutArgs { get; set; }
        public BlurCalloutEventArgs BlurCalloutArgs { get; set; }
        public SpotlightOrPixelateEventArgs SpotlightOrPixelateCalloutArgs { get; set; }
    }
}
