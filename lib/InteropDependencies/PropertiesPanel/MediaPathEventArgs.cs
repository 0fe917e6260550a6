/*
 * Reports the path line type, the interpolation and whether any path point is selected; AutoOrient
 * is nullable, giving a third state beside true and false.
 */
using System;
using InteropDependencies.PathEdit;

namespace InteropDependencies.PropertiesPanel
{
    public class MediaPathEventArgs : EventArgs
    {
        public PathLineType PathLineType { get; set; }
        public PathInterpolaterType PathInterpolaterType { get; set; }
        public bool IsAnyMediaPathPointSelected { get; set; }
        public bool? AutoOrient { get; set; }
    }
}
