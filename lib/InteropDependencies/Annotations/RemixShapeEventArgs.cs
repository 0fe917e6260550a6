/*
 * Holds the same shape, fill and border fields as RemixCalloutEventArgs, but with non-nullable
 * colours and Is-prefixed revert flags, except FillRevertable.
 */
using System;
using System.Windows.Media;

namespace InteropDependencies.Annotations
{
    public class RemixShapeEventArgs : EventArgs
    {
        public string Shape { get; set; }
        /// <summary>
        /// A plain Color struct, so unlike the remix callout's FillColor it cannot be absent;
        /// FillColorIsIndeterminate carries the only extra state.
        /// </summary>
        public Color FillColor { get; set; }
        public bool FillColorIsIndeterminate { get; set; }
        public double FillOpacity { get; set; }
        public string FillStyle { get; set; }
        public Color BorderColor { get; set; }
        public bool BorderColorIsIndeterminate { get; set; }
        public double BorderOpacity { get; set; }
        public double BorderThickness { get; set; }
        public string BorderStyle { get; set; }
        public bool IsShapeRevertable { get; set; }
        public bool FillRevertable { get; set; }
        public bool IsFillOpacityRevertable { get; set; }
        public bool IsBorderRevertable { get; set; }
        public bool IsBorderOpacityRevertable { get; set; }
        public bool IsBorderThicknessRevertable { get; set; }
    }
}
