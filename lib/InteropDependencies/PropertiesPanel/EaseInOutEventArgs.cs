/*
 * Carries ease-in and ease-out values for exactly two effects, freeze region and glow, which match
 * two EffectCollections definitions.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class EaseInOutEventArgs : EventArgs
    {
        public double FreezeRegionEaseIn { get; set; }
        public double FreezeRegionEaseOut { get; set; }
        public double GlowEaseIn { get; set; }
        public double GlowEaseOut { get; set; }
    }
}
