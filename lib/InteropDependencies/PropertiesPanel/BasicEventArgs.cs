/*
 * Describes the selection in general terms: a header title, which kinds of item are selected,
 * media size with revert flags, timeline length, and whether media path editing is allowed. The
 * flags are independent properties, so nothing here keeps them consistent with one another.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class BasicEventArgs : EventArgs
    {
        public string HeaderTitle { get; set; }
        public bool Multiselect { get; set; }
        public bool GroupSelected { get; set; }
        public bool AnnotationSelected { get; set; }
        public bool MultipleAnnotationsSelected { get; set; }
        public bool CalloutSelected { get; set; }
        public bool TextOnlyCallout { get; set; }
        public bool RemixTextOnlyCallout { get; set; }
        public bool VisualMediaSelected { get; set; }
        public bool AudioMediaSelected { get; set; }
        public bool UnsupportedMediaSelected { get; set; }
        public bool CursorPathEffectOnlySelected { get; set; }
        public bool HasCaptions { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool MediaWidthRevertable { get; set; }
        public bool MediaHeightRevertable { get; set; }
        /// <summary>
        /// A long, like PlayTimeChangedEventArgs.Time, rather than a double.
        /// </summary>
        public long TimelineLength { get; set; }
        public bool AllowMediaPathEditing { get; set; }
    }
}
