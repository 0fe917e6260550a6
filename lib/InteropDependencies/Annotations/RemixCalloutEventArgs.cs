/*
 * Carries the shape, fill and border settings of the selected remix callouts. Each setting has a
 * matching Revertable flag, and both colours also have an indeterminate flag.
 */
using System;
using System.Windows.Media;

namespace InteropDependencies.Annotations
{
    public class RemixCalloutEventArgs : EventArgs
    {
        public string Shape { get; set; }
        /// <summary>
        /// Nullable, unlike RemixShapeEventArgs.FillColor, so a reader must handle a missing colour
        /// as well as the separate indeterminate flag.
        /// </summary>
        public Color? FillColor { get; set; }
        public bool FillColorIsIndeterminate { get; set; }
        public double FillOpacity { get; set; }
        public string FillStyle { get; set; }
        public Color? BorderColor { get; set; }
        public bool BorderColorIsIndeterminate { get; set; }
        public double BorderOpacity { get; set; }
        public double BorderThickness { get; set; }
        public string BorderStyle { get; set; }
        public bool ShapeRevertable { get; set; }
        public bool FillRevertable { get; set; }
        public bool FillOpacityRevertable { get; set; }
        public bool BorderRevertable { get; set; }
        public bool BorderOpacityRevertable { get; set; }
        public bool BorderThicknessRevertable { get; set; }
    }
}
