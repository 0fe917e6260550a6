/*
 * Chooses the DataTemplate for an effect's property editor from the EffectType that is bound as
 * the item. Each listed effect type has its own settable template property, normally filled in
 * from XAML where the selector is declared. SelectTemplate maps the enum value to the matching
 * property. Any EffectType without a case gets NonVisualTemplate. A template property left unset
 * is null, so the selector hands back null for that effect type.
 */
using System.Windows;
using System.Windows.Controls;
using InteropDependencies.Effects;

namespace WPFPropertiesPanel.CustomControls
{
    public class VisualEffectTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Each template property is a plain auto-property with no default. Assign it in XAML
        /// before the selector is used, or its effect type resolves to a null template.
        /// </summary>
        public DataTemplate DropShadowTemplate
        {
            get; set;
        }

        public DataTemplate RoundedCornersTemplate
        {
            get; set;
        }

        public DataTemplate SpotlightTemplate
        {
            get; set;
        }

        public DataTemplate ColorizeTemplate
        {
            get; set;
        }

        public DataTemplate ColorAdjustmentTemplate
        {
            get; set;
        }

        public DataTemplate BorderTemplate
        {
            get; set;
        }

        public DataTemplate ChromaKeyTemplate
        {
            get; set;
        }

        public DataTemplate HotspotTemplate
        {
            get; set;
        }

        /// <summary>
        /// This is the fallback for every EffectType that the switch below does not list.
        /// </summary>
        public DataTemplate NonVisualTemplate
        {
            get; set;
        }

        public DataTemplate DeviceFrameTemplate
        {
            get; set;
        }

        public DataTemplate GlowTemplate
        {
            get; set;
        }

        public DataTemplate ColorTintTemplate
        {
            get; set;
        }

        public DataTemplate MediaMatteTemplate
        {
            get; set;
        }

        public DataTemplate MotionBlurTemplate
        {
            get; set;
        }

        public DataTemplate LUTTemplate
        {
            get; set;
        }

        public DataTemplate OutlineEdgesTemplate
        {
            get; set;
        }

        public DataTemplate BlendModeTemplate
        {
            get; set;
        }

        public DataTemplate BlurRegionTemplate
        {
            get; set;
        }

        public DataTemplate FreezeRegionTemplate
        {
            get; set;
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // This is an unboxing cast, so the item must be a boxed EffectType itself. A null item
            // throws NullReferenceException, and an object of any other type, even a wrapper
            // holding an EffectType, throws InvalidCastException.
            EffectType effectType = (EffectType)item;
            
            switch(effectType)
            {
                case EffectType.DropShadow:
                    return DropShadowTemplate;
                    
                case EffectType.Colorize:
                    return ColorizeTemplate;
                    
                case EffectType.ColorAdjustment:
                    return ColorAdjustmentTemplate;
                    
                case EffectType.Border:
                    return BorderTemplate;
                    
                case EffectType.ChromaKey:
                    return ChromaKeyTemplate;
                    
                case EffectType.Hotspot:
                    return HotspotTemplate;

                case EffectType.DeviceFrame:
                    return DeviceFrameTemplate;

                case EffectType.Glow:
                    return GlowTemplate;

                case EffectType.ColorTint:
                    return ColorTintTemplate;

                case EffectType.RoundedCorners:
                    return RoundedCornersTemplate;

                case EffectType.Spotlight:
                    return SpotlightTemplate;

                case EffectType.MediaMatte:
                    return MediaMatteTemplate;

                case EffectType.MotionBlur:
                    return MotionBlurTemplate;

                case EffectType.LUT:
                    return LUTTemplate;

                case EffectType.OutlineEdges:
                    return OutlineEdgesTemplate;

                case EffectType.BlendMode:
                    return BlendModeTemplate;

                case EffectType.BlurRegion:
                    return BlurRegionTemplate;

                case EffectType.FreezeRegion:
                    return FreezeRegionTemplate;

                // A newly added EffectType value lands here until it gets its own case, and it is
                // shown with the non-visual template.
                default:
                    return NonVisualTemplate;
            }
        }
    }
}
