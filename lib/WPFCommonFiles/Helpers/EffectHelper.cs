using System;
using System.Collections.Generic;
using System.Linq;
using InteropDependencies.PropertiesPanel;

namespace WPFCommonFiles.Helpers
{
    public static class EffectHelper
    {
        private static readonly Dictionary<string, PropertyType[]> _blendingRangeParameters = new Dictionary<string, PropertyType[]>
        {
            { "Tonal", new[] { PropertyType.VisualEffect_ColorTintShadows, PropertyType.VisualEffect_ColorTintMidtones, PropertyType.VisualEffect_ColorTintHighlights, PropertyType.VisualEffect_ColorTintHighlightProtection, PropertyType.VisualEffect_ColorTintBlendingRangeMode } }
        };

        /// <summary>
        /// The blending range settings of an effect model; none for an effect without a blending range.
        /// </summary>
        public static IEnumerable<PropertyType> GetBlendingRangeParameters(string effectName)
        {
            return _blendingRangeParameters.TryGetValue(effectName, out var parameters) ? parameters : Enumerable.Empty<PropertyType>();
        }

        /// <summary>
        /// Trims a hotspot link and puts http:// in front of one that names no protocol.
        /// </summary>
        public static void FixUpHotspotURL(ref string url)
        {
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }

            url = url.Trim();
            if (url.IndexOf("://", StringComparison.Ordinal) < 0 && !url.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase))
            {
                url = "http://" + url;
            }
        }
    }
}
