/*
 * Supplies the lists of panel property types that belong to each color group and effect type, so
 * callers can find which properties to read or update together. Most groups are getters that build
 * a new list on every read, so a caller may change its copy without affecting others. The two
 * private static lists are built once and shared. EffectTypeToEffectProperties ties groups to
 * effect names, using those shared lists and EffectHelper.
 */
using System.Collections.Generic;
using Properties = InteropDependencies.PropertiesPanel.PropertyType;
using System.Linq;
using WPFCommonFiles.Helpers;

namespace WPFPropertiesPanel
{
	public static class PropertyComponentsProvider
	{
		/// <summary>
		/// Two colors, each given as an alpha and color pair, in that order, in a new list on each
		/// access.
		/// </summary>
		public static List<Properties> FillColorPropertyTypes { get => new List<Properties>()
			{
				Properties.FillColor1Alpha,
				Properties.FillColor1Color,
				Properties.FillColor2Alpha,
				Properties.FillColor2Color
			};
		}

		public static List<Properties> BorderColorPropertyTypes { get => new List<Properties>()
			{
				Properties.BorderColor1Alpha,
				Properties.BorderColor1Color,
				Properties.BorderColor2Alpha,
				Properties.BorderColor2Color
			};
		}
		/// <summary>
		/// Same entries, in the same order, as the first four items of _colorTintProperties.
		/// </summary>
		public static List<Properties> ColorTintLightToneColorProperties{
			get => new List<Properties>()
			{
				Properties.ColorTintLightAlpha,
				Properties.ColorTintLightColor,
				Properties.ColorTintLightSeparation,
				Properties.ColorTintLightSortOrder
			};
		}

		public static List<Properties> ColorTintDarkToneColorProperties
		{
			get => new List<Properties>()
			{
				Properties.ColorTintDarkAlpha,
				Properties.ColorTintDarkColor,
				Properties.ColorTintDarkSeparation,
				Properties.ColorTintDarkSortOrder
			};
		}

		public static List<Properties> BlurRegionColorProperties
		{
			get => new List<Properties>()
			{
				Properties.BlurColor1Alpha,
				Properties.BlurColor1,
				Properties.BlurColor2
			};
		}

		public static List<Properties> FreezeRegionProperties
		{
			get => new List<Properties>()
			{
				Properties.FreezeStartRadius,
				Properties.FreezeEndRadius,
				Properties.FreezeStartSoftness,
				Properties.FreezeEndSoftness,
				Properties.ShouldFadeFreeze,
				Properties.ShouldFreezeLockSize,
				Properties.ShouldEnforceMinimumSizeOnFreeze
			};
		}

		/// <summary>
		/// All tonal effect properties: the light and dark tone groups plus the constrain and
		/// invert flags.
		/// </summary>
		private static readonly List<Properties> _colorTintProperties = new List<Properties>()
			{
				Properties.ColorTintLightAlpha,
				Properties.ColorTintLightColor,
				Properties.ColorTintLightSeparation,
				Properties.ColorTintLightSortOrder,
				Properties.ColorTintDarkAlpha,
				Properties.ColorTintDarkColor,
				Properties.ColorTintDarkSeparation,
				Properties.ColorTintDarkSortOrder,
				Properties.ColorTintEffectConstrain,
				Properties.ColorTintEffectInvert
			};

		private static readonly List<Properties> BlurRegionProperties = new List<Properties>()
			{
				Properties.BlurRadius,
				Properties.BlurRadiusBottom,
				Properties.BlurOpacityTop,
				Properties.BlurOpacityBottom,
				Properties.BlurColorizeMix,
				Properties.BlurColorizeValue,
				Properties.BlurColor2Saturation,
				Properties.BlurColor1Saturation,
				Properties.BlurColor1Luminance,
				Properties.BlurColor2Luminance,
				Properties.BlurColor1Alpha,
				Properties.BlurColor1,
				Properties.BlurColor2,
				Properties.BlurColor2Alpha
			};

		/// <summary>
		/// A new dictionary is built on each read. The Tonal entry is a deferred Concat, so the
		/// blending-range items are enumerated only when the caller iterates it. The BlurRegion
		/// entry is the shared static list itself. Indexing with any name other than the three keys
		/// throws KeyNotFoundException.
		/// </summary>
		public static Dictionary<string, IEnumerable<Properties>> EffectTypeToEffectProperties
		{
			get => new Dictionary<string, IEnumerable<Properties>>
			{
				{ "Tonal", _colorTintProperties.Concat(EffectHelper.GetBlendingRangeParameters("Tonal")) },
				{ "BlurRegion", BlurRegionProperties },
				{ "FreezeRegion", FreezeRegionProperties}
			};
		}
	}
}
