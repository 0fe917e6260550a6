/*
 * Connects the effect data for the current selection to the per-effect view models that the
 * properties panel binds to. The constructor injects one long-lived view model per built-in effect
 * and keeps it for the life of this object. UpdateVisibleEffects rebuilds the ordered
 * EffectViewModels list by mapping each effect's ModelName to one of those instances, or to a new
 * dynamic view model from the factory. The other Update methods push incoming values into the view
 * models: typed dictionaries go through switches that convert stored units to display units, and
 * lists of indeterminate, revertable or easing flags are passed on to each view model.
 * UpdateDynamicEffectProperties and UpdateBypassableEffects only act on what EffectViewModels
 * currently holds, so an effect must first be added by UpdateVisibleEffects.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Prism.Mvvm;
using WPFPropertiesPanel.BackgroundRemoval;
using WPFPropertiesPanel.BlendMode;
using WPFPropertiesPanel.BlurRegion;
using WPFPropertiesPanel.DeviceFrames;
using WPFPropertiesPanel.FreezeRegion;
using WPFPropertiesPanel.Helpers;
using WPFPropertiesPanel.LUTs;
using WPFPropertiesPanel.MediaPath;
using WPFPropertiesPanel.ViewModel;
using WPFPropertiesPanel.ViewModel.VisualEffects;
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using WPFCommonFiles.BlendMode;

namespace WPFPropertiesPanel.Effects
{
    /// <summary>
    /// Holds no effect values itself; each setter call below writes straight into one of the
    /// injected view models, which own the values the panel shows.
    /// </summary>
    public class PropertiesPanelVisualEffectsViewModel : BindableBase, IPropertiesPanelVisualEffectsViewModel
    {
        /// <summary>
        /// Snapshot of the last list passed to UpdateVisibleEffects, compared on the next call to
        /// skip rebuilding an unchanged panel; starts empty and is replaced, not mutated.
        /// </summary>
        private List<PropertiesEffectDef> _previousVisibleEffects = new List<PropertiesEffectDef>();
        /// <summary>
        /// Builds view models for visual effects whose ModelName matches none of the fixed cases in
        /// UpdateVisibleEffects.
        /// </summary>
        private readonly IDynamicEffectViewModelFactory _dynamicEffectViewModelFactory;

        /// <summary>
        /// The list the panel renders, in selection order; it holds the shared fixed view models
        /// and per-rebuild dynamic ones, so its element type is object.
        /// </summary>
        public ObservableCollection<object> EffectViewModels { get; private set; } = new ObservableCollection<object>();

        public IDropShadowViewModel DropShadowViewModel { get; }
        public ISpotlightViewModel SpotlightViewModel { get; }
        public IRoundedCornersViewModel RoundedCornersViewModel { get; }
        public IColorAdjustmentViewModel ColorAdjustmentViewModel { get; }
        public IColorizeViewModel ColorizeViewModel { get; }
        public IHotspotViewModel HotspotViewModel { get; }
        public IBorderViewModel BorderViewModel { get; }
        public IChromaKeyViewModel ChromaKeyViewModel { get; }
        public IClipSpeedViewModel ClipSpeedViewModel { get; }
        /// <summary>
        /// Typed as the concrete GlowViewModel rather than an interface, so the constructor needs
        /// that exact class.
        /// </summary>
        public GlowViewModel GlowViewModel { get; }
        public IColorTintViewModel ColorTintViewModel { get; }
        public IMediaMatteViewModel MediaMatteViewModel { get; }
        public ILUTViewModel LUTViewModel { get; }
        public IBlendModeViewModel BlendModeViewModel { get; }
        public IBlurRegionViewModel BlurRegionViewModel { get; }
        public IFreezeRegionViewModel FreezeRegionViewModel { get; }
        public IMotionBlurViewModel MotionBlurViewModel { get; }
        public IOutlineEdgesViewModel OutlineEdgesViewModel { get; }
        public IDeviceFramesViewModel DeviceFramesViewModel { get; }
        public IBackgroundRemovalViewModel BackgroundRemovalViewModel { get; }
        public IMediaPathEditViewModel MediaPathEditViewModel { get; }

        /// <summary>
        /// Every dependency is required; the first null argument stops construction with an
        /// ArgumentNullException that names that parameter, so a half-wired view model is never
        /// built.
        /// </summary>
        public PropertiesPanelVisualEffectsViewModel(
            IDynamicEffectViewModelFactory dynamicEffectViewModelFactory,
            IDeviceFramesViewModel deviceFramesViewModel,
            IDropShadowViewModel dropShadowViewModel,
            IRoundedCornersViewModel roundedCornersViewModel,
            ISpotlightViewModel spotlightViewModel,
            IColorizeViewModel colorizeViewModel,
            IColorAdjustmentViewModel colorAdjustmentViewModel,
            IHotspotViewModel hotspotViewModel,
            IBorderViewModel borderViewModel,
            IChromaKeyViewModel chromaKeyViewModel,
            IClipSpeedViewModel clipSpeedViewModel,
            GlowViewModel glowViewModel,
            IColorTintViewModel colorTintViewModel,
            IMediaMatteViewModel mediaMatteViewModel,
            IMotionBlurViewModel motionBlurViewModel,
            ILUTViewModel lutViewModel,
            IOutlineEdgesViewModel outlineEdgesViewModel,
            IBlendModeViewModel blendModeViewModel,
            IBlurRegionViewModel blurRegionViewModel,
            IFreezeRegionViewModel freezeRegionViewModel,
            IBackgroundRemovalViewModel backgroundRemovalViewModel,
            IMediaPathEditViewModel mediaPathEditViewModel
        )
        {
            // The factory is only used inside UpdateVisibleEffects, but it is checked here so a
            // missing factory fails at construction time rather than on the first unknown effect.
            this._dynamicEffectViewModelFactory = dynamicEffectViewModelFactory ?? throw new System.ArgumentNullException(nameof(dynamicEffectViewModelFactory));
            this.DeviceFramesViewModel = deviceFramesViewModel ?? throw new System.ArgumentNullException(nameof(deviceFramesViewModel));

            this.DropShadowViewModel = dropShadowViewModel ?? throw new System.ArgumentNullException(nameof(dropShadowViewModel));
            this.RoundedCornersViewModel = roundedCornersViewModel ?? throw new System.ArgumentNullException(nameof(roundedCornersViewModel));
            this.SpotlightViewModel = spotlightViewModel ?? throw new System.ArgumentNullException(nameof(spotlightViewModel));
            this.ColorizeViewModel = colorizeViewModel ?? throw new System.ArgumentNullException(nameof(colorizeViewModel));
            this.ColorAdjustmentViewModel = colorAdjustmentViewModel ?? throw new System.ArgumentNullException(nameof(colorAdjustmentViewModel));
            this.HotspotViewModel = hotspotViewModel ?? throw new System.ArgumentNullException(nameof(hotspotViewModel));
            this.BorderViewModel = borderViewModel ?? throw new System.ArgumentNullException(nameof(borderViewModel));
            this.ChromaKeyViewModel = chromaKeyViewModel ?? throw new System.ArgumentNullException(nameof(chromaKeyViewModel));
            this.ClipSpeedViewModel = clipSpeedViewModel ?? throw new System.ArgumentNullException(nameof(clipSpeedViewModel));
            this.GlowViewModel = glowViewModel ?? throw new System.ArgumentNullException(nameof(glowViewModel));
            this.ColorTintViewModel = colorTintViewModel ?? throw new System.ArgumentNullException(nameof(colorTintViewModel));
            this.MediaMatteViewModel = mediaMatteViewModel ?? throw new System.ArgumentNullException(nameof(mediaMatteViewModel));
            this.MotionBlurViewModel = motionBlurViewModel ?? throw new System.ArgumentNullException(nameof(motionBlurViewModel));
            this.LUTViewModel = lutViewModel ?? throw new System.ArgumentNullException(nameof(lutViewModel));
            this.OutlineEdgesViewModel = outlineEdgesViewModel ?? throw new System.ArgumentNullException(nameof(outlineEdgesViewModel));
            this.BlendModeViewModel = blendModeViewModel ?? throw new System.ArgumentNullException(nameof(blendModeViewModel));
            this.BlurRegionViewModel = blurRegionViewModel ?? throw new System.ArgumentNullException(nameof(blurRegionViewModel));
            this.FreezeRegionViewModel = freezeRegionViewModel ?? throw new System.ArgumentNullException(nameof(freezeRegionViewModel));
            this.BackgroundRemovalViewModel = backgroundRemovalViewModel ?? throw new System.ArgumentNullException(nameof(backgroundRemovalViewModel));
            this.MediaPathEditViewModel = mediaPathEditViewModel ?? throw new System.ArgumentNullException(nameof(mediaPathEditViewModel));
        }

        /// <summary>
        /// Rebuilds EffectViewModels from the effects in the selection, keeping their order, and
        /// returns early when the comparer reports the same effects as the previous call. Example:
        /// effects with ModelNames "DropShadow", "Glow" and an unknown visual effect give the
        /// shared DropShadowViewModel, the shared GlowViewModel and one new dynamic view model. An
        /// unknown effect whose Category is not "categoryVisualEffects" is left out.
        /// </summary>
        public void UpdateVisibleEffects(IEnumerable<PropertiesEffectDef> effectsInSelection)
        {
            // Skipping here keeps bound controls and any dynamic view models created on the
            // previous call in place when the selection's effects have not changed.
            if (CollectionContentComparer.IsSameCollection(effectsInSelection, this._previousVisibleEffects))
                return;

            // Copies the input into a list so the next comparison uses a fixed snapshot, even if
            // the caller later changes or re-enumerates its own sequence.
            this._previousVisibleEffects = effectsInSelection.ToList();

            // Clearing makes the ObservableCollection raise a reset notification, so the bound UI
            // drops all effect editors before the new ones are added one by one.
            EffectViewModels.Clear();
            foreach (PropertiesEffectDef effectDef in effectsInSelection)
            {
                object effectViewModel;
                // The match is on the exact string, including case and spaces; a ModelName that
                // differs in any character falls to the default case and is treated as a dynamic
                // effect.
                switch (effectDef.ModelName)
                {
                    case "DeviceFrameEffect":
                        effectViewModel = DeviceFramesViewModel;
                        break;
                    case "DropShadow":
                        effectViewModel = DropShadowViewModel;
                        break;
                    case "RoundCorners":
                        effectViewModel = RoundedCornersViewModel;
                        break;
                    case "Spotlight":
                        effectViewModel = SpotlightViewModel;
                        break;
                    case "Colorize":
                        effectViewModel = ColorizeViewModel;
                        break;
                    case "ColorAdjustment":
                        effectViewModel = ColorAdjustmentViewModel;
                        break;
                    // This key contains a space, unlike most others, and must match the model name
                    // exactly.
                    case "Hot Spot":
                        effectViewModel = HotspotViewModel;
                        break;
                    case "Border":
                        effectViewModel = BorderViewModel;
                        break;
                    case "ChromaKey":
                        effectViewModel = ChromaKeyViewModel;
                        break;
                    case "Clip Speed":
                        effectViewModel = ClipSpeedViewModel;
                        break;
                    case "Glow":
                        effectViewModel = GlowViewModel;
                        break;
                    // "Tonal" is routed to the color tint view model, so the key and the property
                    // name differ.
                    case "Tonal":
                        effectViewModel = ColorTintViewModel;
                        break;
                    case "MediaMatte":
                        effectViewModel = MediaMatteViewModel;
                        break;
                    case "MotionBlur":
                        effectViewModel = MotionBlurViewModel;
                        break;
                    case "LutEffect":
                        effectViewModel = LUTViewModel;
                        break;
                    // "Sketch" is routed to the outline edges view model; the Sketch* double
                    // properties below feed the same view model.
                    case "Sketch":
                        effectViewModel = OutlineEdgesViewModel;
                        break;
                    case "BlendModeEffect":
                        effectViewModel = BlendModeViewModel;
                        break;
                    case "BlurRegion":
                        effectViewModel = BlurRegionViewModel;
                        break;
                    case "FreezeRegion":
                        effectViewModel = FreezeRegionViewModel;
                        break;
                    case "BackgroundRemoval":
                        effectViewModel = BackgroundRemovalViewModel;
                        break;
                    case "MediaPath":
                        effectViewModel = MediaPathEditViewModel;
                        break;
                    // A null here marks the effect as unknown to the fixed view models and
                    // triggers the dynamic path below.
                    default:
                        effectViewModel = null;
                        break;
                }

                // Fixed view models are reused instances, so two effects with the same built-in
                // ModelName add the same object twice, while each unknown visual effect gets its
                // own new view model on every rebuild.
                if (effectViewModel == null)
                {
                    // Only visual-effect category definitions get a dynamic editor; any other
                    // unknown effect is skipped and adds nothing to the list.
                    if (effectDef.Category != "categoryVisualEffects")
                        continue;
                    // The created view model keeps the effect definition, which
                    // UpdateDynamicEffectProperties later compares against to find it again.
                    effectViewModel = _dynamicEffectViewModelFactory.CreateDynamicEffectViewModel(effectDef);
                }

                // Added in the loop's order, so the panel shows effects in the same order as the
                // input sequence.
                EffectViewModels.Add(effectViewModel);
            }
        }

        /// <summary>
        /// Refreshes values on the dynamic view models already in EffectViewModels; definitions
        /// with no matching dynamic view model, including every built-in effect, are ignored. For
        /// each matched view model the order is properties, then easing data, then bypass state.
        /// </summary>
        public void UpdateDynamicEffectProperties(IEnumerable<PropertiesEffectDef> effectsInSelection)
        {
            foreach (PropertiesEffectDef effectDef in effectsInSelection)
            {
                // Linear search per definition: non-dynamic entries become null through the
                // as-cast and are filtered out, and the first dynamic view model whose stored
                // EffectDef equals this definition is used. The result depends on how
                // PropertiesEffectDef implements Equals.
                DynamicEffectViewModel dynamicEffectViewModel = EffectViewModels.Select(effectVM => effectVM as DynamicEffectViewModel)
                    .FirstOrDefault(dynamicEffectVM => dynamicEffectVM != null && dynamicEffectVM.EffectDef.Equals(effectDef));
                if (dynamicEffectViewModel != null)
                {
                    // Bypass state is refreshed last, after properties and easing have been
                    // applied to the same view model.
                    dynamicEffectViewModel.UpdateProperties(effectDef.Properties);
                    dynamicEffectViewModel.UpdateEasingData(effectDef.EasingData);
                    dynamicEffectViewModel.BypassableEffectViewModel.UpdateIsBypassed();
                }
            }
        }

        /// <summary>
        /// Passes the preset refresh to the five view models that have blending ranges; the same
        /// five receive the BlendingRangeMode values in UpdateIntProperties.
        /// </summary>
        public void UpdateBlendingRangePreset()
        {
            BlendModeViewModel.UpdateBlendingRangePreset();
            ColorAdjustmentViewModel.UpdateBlendingRangePreset();
            ColorizeViewModel.UpdateBlendingRangePreset();
            ColorTintViewModel.UpdateBlendingRangePreset();
            LUTViewModel.UpdateBlendingRangePreset();
        }

        /// <summary>
        /// Copies the clip speed values, the chroma key invert flag and the last device frame name
        /// from the event arguments into their view models every time, whether or not those effects
        /// are in EffectViewModels.
        /// </summary>
        public void UpdateEffectProperties(VisualEffectEventArgs args)
        {
            ClipSpeedViewModel.ClipSpeedValue = args.ClipSpeedValue;
            ClipSpeedViewModel.ClipSpeedOriginalDuration = args.ClipSpeedOriginalDuration;
            ClipSpeedViewModel.MediaDuration = args.MediaDuration;
            ChromaKeyViewModel.ChromaKeyInvert = args.ChromaKeyInvert;
            DeviceFramesViewModel.SetLastDeviceFrameName(args.LastDeviceFrameName);
        }

        /// <summary>
        /// Asks each entry in EffectViewModels that exposes a BypassableEffectViewModel property to
        /// refresh its bypass state. Because entries are typed as object, the property is read by
        /// dynamic binding at run time.
        /// </summary>
        public void UpdateBypassableEffects()
        {
            // Declaring the loop variable as dynamic lets one loop reach the property on view
            // model types that share no common interface for it.
            foreach (dynamic effect in EffectViewModels)
            {
                try {
                    // An entry without this property, or whose value cannot be converted to the
                    // interface, throws at run time; the empty catch swallows that and any error
                    // from UpdateIsBypassed, so one entry cannot stop the others. A null value is
                    // skipped by the null-conditional call.
                    IBypassableEffectViewModel bypassableEffectViewModel = effect.BypassableEffectViewModel;
                    bypassableEffectViewModel?.UpdateIsBypassed();
                }
                catch { }
            }
        }

        /// <summary>
        /// Hides or marks controls whose value differs across the selected items, given the list of
        /// such property types. A color swatch is shown only when none of its R, G and B parts is
        /// in the list; alpha is not checked. Example: a list holding just VisualEffect_ChromaKeyG
        /// hides the chroma key swatch and leaves the other swatches shown.
        /// </summary>
        public void UpdateIndeterminateProperties(List<PropertyType> indeterminateProperties)
        {
            // Each Contains is a linear scan of the list, three per swatch.
            ChromaKeyViewModel.ShowChromaKeyColorSwatch = !indeterminateProperties.Contains(PropertyType.VisualEffect_ChromaKeyR)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_ChromaKeyG)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_ChromaKeyB);

            DropShadowViewModel.ShowDropShadowColorSwatch = !indeterminateProperties.Contains(PropertyType.VisualEffect_DropShadowR)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_DropShadowG)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_DropShadowB);

            BorderViewModel.ShowBorderColorSwatch = !indeterminateProperties.Contains(PropertyType.VisualEffect_BorderR)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_BorderG)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_BorderB);

            ColorizeViewModel.ShowColorizeColorSwatch = !indeterminateProperties.Contains(PropertyType.VisualEffect_ColorizeR)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_ColorizeG)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_ColorizeB);

            // Unlike the swatch flags, this one is true when the property is in the list, so it is
            // not negated.
            DeviceFramesViewModel.IsDeviceFrameTypeIndeterminate = indeterminateProperties.Contains(PropertyType.VisualEffect_DeviceFrameType);

            // The color tint tones use property sets from the provider instead of a fixed R, G, B
            // triple; any overlap with the list hides that tone's swatch.
            ColorTintViewModel.ShowLightToneColorSwatch = !indeterminateProperties.Intersect(PropertyComponentsProvider.ColorTintLightToneColorProperties).Any();
            ColorTintViewModel.ShowDarkToneColorSwatch = !indeterminateProperties.Intersect(PropertyComponentsProvider.ColorTintDarkToneColorProperties).Any();

            SpotlightViewModel.ShowSpotlightColorSwatch = !indeterminateProperties.Contains(PropertyType.VisualEffect_SpotlightR)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_SpotlightG)
                && !indeterminateProperties.Contains(PropertyType.VisualEffect_SpotlightB);

            // Only applied when the angle is indeterminate: the quick angle picker is set to no
            // direction and hidden. Nothing here turns it back on when the angle is no longer
            // indeterminate.
            if (indeterminateProperties.Contains(PropertyType.VisualEffect_DropShadowAngle))
            {
                DropShadowViewModel.QuickDropShadowAngle = WPFCommonControls.Direction.None;
                DropShadowViewModel.ShowQuickDropShadowAngle = false;
            }

            // These view models apply the list to their own controls; each receives the full list,
            // not just its own entries.
            MediaMatteViewModel.UpdateIndeterminateProperties(indeterminateProperties);
            LUTViewModel.UpdateIndeterminateProperties(indeterminateProperties);
            BlendModeViewModel.UpdateIndeterminateProperties(indeterminateProperties);
            FreezeRegionViewModel.UpdateIndeterminateProperties(indeterminateProperties);
            ColorAdjustmentViewModel.UpdateIndeterminateProperties(indeterminateProperties);
            ColorizeViewModel.UpdateIndeterminateProperties(indeterminateProperties);
            ColorTintViewModel.UpdateIndeterminateProperties(indeterminateProperties);
            BlurRegionViewModel.UpdateIndeterminateProperties(indeterminateProperties);
        }

        /// <summary>
        /// Passes the same sequence to seventeen view models; hotspot, clip speed, background
        /// removal and media path editing are not given it. A lazily built sequence is enumerated
        /// again by each callee that reads it.
        /// </summary>
        public void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties)
        {
            DropShadowViewModel.UpdateDropShadowRevertableProperties(revertableProperties);
            RoundedCornersViewModel.UpdateRoundedCornersRevertableProperties(revertableProperties);
            SpotlightViewModel.UpdateRevertableProperties(revertableProperties);
            ColorizeViewModel.UpdateColorizeRevertableProperties(revertableProperties);
            ColorAdjustmentViewModel.UpdateColorAdjustmentRevertableProperties(revertableProperties);
            DeviceFramesViewModel.UpdateDeviceFrameRevertableProperties(revertableProperties);
            BorderViewModel.UpdateBorderRevertableProperties(revertableProperties);
            ChromaKeyViewModel.UpdateChromaKeyRevertableProperties(revertableProperties);
            GlowViewModel.UpdateGlowRevertableProperties(revertableProperties);
            ColorTintViewModel.UpdateColorTintRevertableProperties(revertableProperties);
            MediaMatteViewModel.UpdateRevertableProperties(revertableProperties);
            MotionBlurViewModel.UpdateRevertableProperties(revertableProperties);
            LUTViewModel.UpdateRevertableProperties(revertableProperties);
            OutlineEdgesViewModel.UpdateRevertableProperties(revertableProperties);
            BlendModeViewModel.UpdateRevertableProperties(revertableProperties);
            BlurRegionViewModel.UpdateRevertableProperties(revertableProperties);
            FreezeRegionViewModel.UpdateRevertableProperties(revertableProperties);
        }

        /// <summary>
        /// Passes the same easing arguments to eleven view models; the others keep their current
        /// easing state.
        /// </summary>
        public void UpdateEaseInOutProperties(EaseInOutEventArgs args)
        {
            DropShadowViewModel.UpdateDropShadowEaseInOutProperties(args);
            ColorizeViewModel.UpdateColorizeEaseInOutProperties(args);
            ColorAdjustmentViewModel.UpdateColorAdjustmentEaseInOutProperties(args);
            GlowViewModel.UpdateGlowEaseInOutProperties(args);
            ColorTintViewModel.UpdateEaseInOutProperties(args);
            MediaMatteViewModel.UpdateEaseInOutProperties(args);
            SpotlightViewModel.UpdateEaseInOutProperties(args);
            OutlineEdgesViewModel.UpdateEaseInOutProperties(args);
            BlendModeViewModel.UpdateEaseInOutProperties(args);
            BlurRegionViewModel.UpdateEaseInOutProperties(args);
            FreezeRegionViewModel.UpdateEaseInOutProperties(args);
        }

        /// <summary>
        /// The marker and hotspot parts of the arguments are optional and handled on their own; a
        /// null part leaves that part of the hotspot view model unchanged.
        /// </summary>
        public void UpdateHotspotProperties(UpdateUIEventArgs args)
        {
            if (args.MarkersArgs != null)
            {
                HotspotViewModel.UpdateMarkerProperties(args.MarkersArgs);
            }
            if (args.HotspotArgs != null)
            {
                HotspotViewModel.UpdateHotspotProperties(args.HotspotArgs);
            }
        }

        /// <summary>
        /// Applies integer properties by key; unrecognized keys are ignored. Flags count as true
        /// only when the value is exactly 1, so 0, 2 and -1 all give false.
        /// </summary>
        public void UpdateIntProperties(IReadOnlyDictionary<PropertyType, int> intProps)
        {
            // Each entry is applied on its own, so the order of dictionary entries does not matter
            // for these keys.
            foreach (KeyValuePair<PropertyType, int> elem in intProps)
            {
                switch (elem.Key)
                {
                    case PropertyType.VisualEffect_MediaMatteMode:
                        MediaMatteViewModel.Mode = elem.Value;
                        break;
                    case PropertyType.VisualEffect_BlendMode:
                        // Casting an int to an enum never fails in C#, so a value outside Modes is
                        // passed on unchanged as an undefined enum value.
                        BlendModeViewModel.UpdateBlendMode((Modes)elem.Value);
                        break;
                    case PropertyType.VisualEffect_BlendModeInvert:
                        // Example: a stored value of 1 turns invert on; any other number turns it
                        // off.
                        BlendModeViewModel.Invert = elem.Value == 1;
                        break;
                    case PropertyType.VisualEffect_BlendModeBlendingRangeMode:
                        // The blending range mode values are forwarded raw; the view model decides
                        // how a mode number maps to channel parameters.
                        BlendModeViewModel.UpdateBlendingRangeChannelParameters(elem.Value);
                        break;
                    case PropertyType.VisualEffect_ColorAdjustmentBlendingRangeMode:
                        ColorAdjustmentViewModel.UpdateBlendingRangeChannelParameters(elem.Value);
                        break;
                    case PropertyType.VisualEffect_ColorizeBlendingRangeMode:
                        ColorizeViewModel.UpdateBlendingRangeChannelParameters(elem.Value);
                        break;
                    case PropertyType.VisualEffect_ColorTintBlendingRangeMode:
                        ColorTintViewModel.UpdateBlendingRangeChannelParameters(elem.Value);
                        break;
                    case PropertyType.VisualEffect_LUTBlendingRangeMode:
                        LUTViewModel.UpdateBlendingRangeChannelParameters(elem.Value);
                        break;
                    case PropertyType.VisualEffect_BlurRegionShape:
                        // The fully qualified name chooses the blur region Shapes enum; the freeze
                        // region case below casts to a different Shapes enum.
                        BlurRegionViewModel.Shape = (WPFPropertiesPanel.BlurRegion.Shapes)elem.Value;
                        break;
                    case PropertyType.VisualEffect_BlurRegionInvert:
                        BlurRegionViewModel.Invert = elem.Value == 1;
                        break;
                    case PropertyType.VisualEffect_FreezeRegionShape:
                        FreezeRegionViewModel.Shape = (WPFPropertiesPanel.FreezeRegion.Shapes)elem.Value;
                        break;
                    case PropertyType.VisualEffect_FreezeRegionInvert:
                        FreezeRegionViewModel.Invert = elem.Value == 1;
                        break;
                    case PropertyType.VisualEffect_FreezeRegionFreezeEndFrame:
                        FreezeRegionViewModel.FreezeEndFrame = elem.Value == 1;
                        break;
                }
            }
        }

        /// <summary>
        /// Applies double properties by key, converting stored values to display units on the way.
        /// Most fractions are multiplied by 100 into percent, angles go from radians to degrees,
        /// and some values pass through unchanged. Color parts are rebuilt into one color, so the
        /// dictionary must hold every part a color reads whenever it holds any one of them, or the
        /// indexer lookup fails. Unrecognized keys are ignored.
        /// </summary>
        public void UpdateDoubleProperties(IReadOnlyDictionary<PropertyType, double> doubleProps)
        {
            foreach (KeyValuePair<PropertyType, double> elem in doubleProps)
            {
                switch (elem.Key)
                {
                    case PropertyType.VisualEffect_SpotlightR:
                    case PropertyType.VisualEffect_SpotlightG:
                    case PropertyType.VisualEffect_SpotlightB:
                    case PropertyType.VisualEffect_SpotlightA:
                        // Any one of the four spotlight parts rebuilds the color from R, G and B,
                        // so the color is set up to four times per call with the same result.
                        // Alpha triggers the rebuild but is not passed to FromRGB.
                        SpotlightViewModel.Spotlight_Color = DoublesToColorConverter.FromRGB(
                            doubleProps[PropertyType.VisualEffect_SpotlightR],
                            doubleProps[PropertyType.VisualEffect_SpotlightG],
                            doubleProps[PropertyType.VisualEffect_SpotlightB]);
                        break;
                    case PropertyType.VisualEffect_SpotlightBrightness:
                        // Brightness is scaled by 10, not 100: a stored 0.5 shows as 5.
                        SpotlightViewModel.Spotlight_Brightness = elem.Value * 10;
                        break;
                    case PropertyType.VisualEffect_SpotlightFocus:
                        SpotlightViewModel.Spotlight_Focus = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_SpotlightOpacity:
                        SpotlightViewModel.Spotlight_Opacity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_DropShadowR:
                    case PropertyType.VisualEffect_DropShadowG:
                    case PropertyType.VisualEffect_DropShadowB:
                    case PropertyType.VisualEffect_DropShadowA:
                        // Argument order is A, R, G, B, unlike the R, G, B order of FromRGB above.
                        DropShadowViewModel.DropShadowColor = DoublesToColorConverter.FromARGB(
                            doubleProps[PropertyType.VisualEffect_DropShadowA],
                            doubleProps[PropertyType.VisualEffect_DropShadowR],
                            doubleProps[PropertyType.VisualEffect_DropShadowG],
                            doubleProps[PropertyType.VisualEffect_DropShadowB]);
                        break;
                    case PropertyType.VisualEffect_DropShadowOffset:
                        DropShadowViewModel.DropShadowOffset = elem.Value;
                        break;
                    case PropertyType.VisualEffect_DropShadowAngle:
                        // Since System.Math.PI is a double, 180 / Math.PI is floating point, about
                        // 57.2958, so nothing is truncated. Example: π/2 radians becomes 90
                        // degrees.
                        DropShadowViewModel.DropShadowAngle = elem.Value * (180 / System.Math.PI);
                        break;
                    case PropertyType.VisualEffect_DropShadowOpacity:
                        DropShadowViewModel.DropShadowOpacity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_DropShadowBlur:
                        DropShadowViewModel.DropShadowBlur = elem.Value;
                        break;
                    case PropertyType.VisualEffect_RoundCornersRadius:
                        RoundedCornersViewModel.CornerRoundingRadius = elem.Value;
                        break;
                    case PropertyType.VisualEffect_RoundCornersTL:
                        // Corner flags arrive as doubles and are on only at exactly 1.0; 0.5 or
                        // 0.9999 count as off.
                        RoundedCornersViewModel.CornerRoundingTopLeft = elem.Value == 1;
                        break;
                    case PropertyType.VisualEffect_RoundCornersTR:
                        RoundedCornersViewModel.CornerRoundingTopRight = elem.Value == 1;
                        break;
                    case PropertyType.VisualEffect_RoundCornersBL:
                        RoundedCornersViewModel.CornerRoundingBottomLeft = elem.Value == 1;
                        break;
                    case PropertyType.VisualEffect_RoundCornersBR:
                        RoundedCornersViewModel.CornerRoundingBottomRight = elem.Value == 1;
                        break;
                    case PropertyType.VisualEffect_ColorizeR:
                    case PropertyType.VisualEffect_ColorizeG:
                    case PropertyType.VisualEffect_ColorizeB:
                    case PropertyType.VisualEffect_ColorizeA:
                        ColorizeViewModel.ColorizeColor = DoublesToColorConverter.FromARGB(
                            doubleProps[PropertyType.VisualEffect_ColorizeA],
                            doubleProps[PropertyType.VisualEffect_ColorizeR],
                            doubleProps[PropertyType.VisualEffect_ColorizeG],
                            doubleProps[PropertyType.VisualEffect_ColorizeB]);
                        break;
                    case PropertyType.VisualEffect_ColorizeIntensity:
                        ColorizeViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_ColorizeShadows:
                    case PropertyType.VisualEffect_ColorizeMidtones:
                    case PropertyType.VisualEffect_ColorizeHighlights:
                    case PropertyType.VisualEffect_ColorizeHighlightProtection:
                        // The key is passed with the value so the view model can tell which of the
                        // four blending range sliders to set.
                        ColorizeViewModel.UpdateBlendingRangeBrightnessParameters(elem.Key, elem.Value);
                        break;
                    case PropertyType.VisualEffect_ColorAdjustmentBrightness:
                        ColorAdjustmentViewModel.ColorAdjustmentBrightness = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_ColorAdjustmentContrast:
                        // Contrast and saturation are centered on zero: 1.0 becomes 0, 1.5 becomes
                        // 50, and 0 becomes -100.
                        ColorAdjustmentViewModel.ColorAdjustmentContrast = elem.Value * 100 - 100;
                        break;
                    case PropertyType.VisualEffect_ColorAdjustmentSaturation:
                        ColorAdjustmentViewModel.ColorAdjustmentSaturation = elem.Value * 100 - 100;
                        break;
                    case PropertyType.VisualEffect_ColorAdjustmentShadows:
                    case PropertyType.VisualEffect_ColorAdjustmentMidtones:
                    case PropertyType.VisualEffect_ColorAdjustmentHighlights:
                    case PropertyType.VisualEffect_ColorAdjustmentHighlightProtection:
                        ColorAdjustmentViewModel.UpdateBlendingRangeBrightnessParameters(elem.Key, elem.Value);
                        break;
                    case PropertyType.VisualEffect_BorderR:
                    case PropertyType.VisualEffect_BorderG:
                    case PropertyType.VisualEffect_BorderB:
                    case PropertyType.VisualEffect_BorderA:
                        BorderViewModel.BorderColor = DoublesToColorConverter.FromARGB(
                            doubleProps[PropertyType.VisualEffect_BorderA],
                            doubleProps[PropertyType.VisualEffect_BorderR],
                            doubleProps[PropertyType.VisualEffect_BorderG],
                            doubleProps[PropertyType.VisualEffect_BorderB]);
                        break;
                    case PropertyType.VisualEffect_BorderThickness:
                        BorderViewModel.BorderThickness = elem.Value;
                        break;
                    case PropertyType.VisualEffect_ChromaKeyR:
                    case PropertyType.VisualEffect_ChromaKeyG:
                    case PropertyType.VisualEffect_ChromaKeyB:
                    case PropertyType.VisualEffect_ChromaKeyA:
                        ChromaKeyViewModel.ChromaKeyColor = DoublesToColorConverter.FromARGB(
                            doubleProps[PropertyType.VisualEffect_ChromaKeyA],
                            doubleProps[PropertyType.VisualEffect_ChromaKeyR],
                            doubleProps[PropertyType.VisualEffect_ChromaKeyG],
                            doubleProps[PropertyType.VisualEffect_ChromaKeyB]);
                        break;
                    case PropertyType.VisualEffect_ChromaKeyTolerance:
                        ChromaKeyViewModel.ChromaKeyTolerance = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_ChromaKeySoftness:
                        ChromaKeyViewModel.ChromaKeySoftness = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_ChromaKeyHue:
                        ChromaKeyViewModel.ChromaKeyHue = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_ChromaKeyDefringe:
                        ChromaKeyViewModel.ChromaKeyDefringe = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_GlowIntensity:
                        GlowViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_GlowRadius:
                        GlowViewModel.Radius = elem.Value;
                        break;
                    case PropertyType.VisualEffect_LightR:
                    case PropertyType.VisualEffect_LightG:
                    case PropertyType.VisualEffect_LightB:
                    case PropertyType.VisualEffect_LightA:
                        ColorTintViewModel.LightToneColor = DoublesToColorConverter.FromARGB(
                            doubleProps[PropertyType.VisualEffect_LightA],
                            doubleProps[PropertyType.VisualEffect_LightR],
                            doubleProps[PropertyType.VisualEffect_LightG],
                            doubleProps[PropertyType.VisualEffect_LightB]);
                        break;
                    case PropertyType.VisualEffect_DarkR:
                    case PropertyType.VisualEffect_DarkG:
                    case PropertyType.VisualEffect_DarkB:
                    case PropertyType.VisualEffect_DarkA:
                        ColorTintViewModel.DarkToneColor = DoublesToColorConverter.FromARGB(
                            doubleProps[PropertyType.VisualEffect_DarkA],
                            doubleProps[PropertyType.VisualEffect_DarkR],
                            doubleProps[PropertyType.VisualEffect_DarkG],
                            doubleProps[PropertyType.VisualEffect_DarkB]);
                        break;
                    case PropertyType.VisualEffect_ColorTintIntensity:
                        ColorTintViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_ColorTintDesaturate:
                        ColorTintViewModel.Desaturate = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_ColorTintShadows:
                    case PropertyType.VisualEffect_ColorTintMidtones:
                    case PropertyType.VisualEffect_ColorTintHighlights:
                    case PropertyType.VisualEffect_ColorTintHighlightProtection:
                        ColorTintViewModel.UpdateBlendingRangeBrightnessParameters(elem.Key, elem.Value);
                        break;
                    case PropertyType.VisualEffect_MediaMatteIntensity:
                        MediaMatteViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_MotionBlurIntensity:
                        MotionBlurViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_LUTIntensity:
                        LUTViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_LUTShadows:
                    case PropertyType.VisualEffect_LUTMidtones:
                    case PropertyType.VisualEffect_LUTHighlights:
                    case PropertyType.VisualEffect_LUTHighlightProtection:
                        LUTViewModel.UpdateBlendingRangeBrightnessParameters(elem.Key, elem.Value);
                        break;
                    case PropertyType.VisualEffect_SketchIntensity:
                        OutlineEdgesViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_SketchDesaturation:
                        OutlineEdgesViewModel.Desaturation = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_BlendModeIntensity:
                        BlendModeViewModel.Intensity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_BlendModeShadows:
                    case PropertyType.VisualEffect_BlendModeMidtones:
                    case PropertyType.VisualEffect_BlendModeHighlights:
                    case PropertyType.VisualEffect_BlendModeHighlightProtection:
                        BlendModeViewModel.UpdateBlendingRangeBrightnessParameters(elem.Key, elem.Value);
                        break;
                    case PropertyType.VisualEffect_BlurRegionBlur:
                        // Blur is scaled by 10 like spotlight brightness: 0.3 shows as 3.
                        BlurRegionViewModel.Blur = elem.Value * 10;
                        break;
                    case PropertyType.VisualEffect_BlurRegionR:
                    case PropertyType.VisualEffect_BlurRegionG:
                    case PropertyType.VisualEffect_BlurRegionB:
                        // Only R, G and B are read, and there is no alpha key for this color.
                        BlurRegionViewModel.Color = DoublesToColorConverter.FromRGB(
                            doubleProps[PropertyType.VisualEffect_BlurRegionR],
                            doubleProps[PropertyType.VisualEffect_BlurRegionG],
                            doubleProps[PropertyType.VisualEffect_BlurRegionB]);
                        break;
                    case PropertyType.VisualEffect_BlurRegionFillOpacity:
                        BlurRegionViewModel.Opacity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_BlurRegionFeather:
                        BlurRegionViewModel.Feather = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_BlurRegionRotation:
                        // Same conversion as the other angles, written as divide then multiply: π
                        // becomes 180 degrees.
                        BlurRegionViewModel.Rotation = elem.Value / System.Math.PI * 180;
                        break;
                    case PropertyType.VisualEffect_BlurRegionHeight:
                        BlurRegionViewModel.Height = elem.Value;
                        break;
                    case PropertyType.VisualEffect_BlurRegionWidth:
                        BlurRegionViewModel.Width = elem.Value;
                        break;
                    case PropertyType.VisualEffect_BlurRegionX:
                        BlurRegionViewModel.PositionX = elem.Value;
                        break;
                    case PropertyType.VisualEffect_BlurRegionY:
                        BlurRegionViewModel.PositionY = elem.Value;
                        break;
                    case PropertyType.VisualEffect_BlurRegionCornerRadius:
                        BlurRegionViewModel.CornerRadius = elem.Value;
                        break;
                    case PropertyType.VisualEffect_FreezeRegionBlend:
                        FreezeRegionViewModel.Blend = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_FreezeRegionCornerRadius:
                        FreezeRegionViewModel.CornerRadius = elem.Value;
                        break;
                    case PropertyType.VisualEffect_FreezeRegionOpacity:
                        FreezeRegionViewModel.Opacity = elem.Value * 100;
                        break;
                    case PropertyType.VisualEffect_FreezeRegionRotation:
                        // Same radian-to-degree conversion as the drop shadow angle.
                        FreezeRegionViewModel.Rotation = elem.Value * (180 / System.Math.PI);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles only the device frame type and the LUT path; any other string key is ignored.
        /// Values are handed over as they are, so resolving a frame name or loading a file happens
        /// in those view models.
        /// </summary>
        public void UpdateStringProperties(IReadOnlyDictionary<PropertyType, string> stringProps)
        {
            foreach (KeyValuePair<PropertyType, string> elem in stringProps)
            {
                switch (elem.Key)
                {
                    case PropertyType.VisualEffect_DeviceFrameType:
                        DeviceFramesViewModel.SetDeviceFrame(elem.Value);
                        break;
                    case PropertyType.VisualEffect_LUTPath:
                        LUTViewModel.UpdateFileSource(elem.Value);
                        break;
                }
            }
        }

        /// <summary>
        /// Passes the arguments straight to the media path view model; unlike
        /// UpdateHotspotProperties, it does no null checks on the parts of the arguments.
        /// </summary>
        public void UpdateMediaPathUI(UpdateUIEventArgs args)
        {
            MediaPathEditViewModel.UpdateUI(args);
        }
    }
}
