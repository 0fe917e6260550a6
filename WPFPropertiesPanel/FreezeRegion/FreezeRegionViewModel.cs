/*
 * Edits the freeze region effect. Each settings property converts its shown value to the unit the
 * effect expects and sends it through the properties panel with an effect-definition setter, but
 * only when the value actually changes. Model refreshes come in through
 * UpdateIndeterminateProperties, UpdateRevertableProperties and UpdateEaseInOutProperties, which
 * write fields or flags directly so nothing is echoed back to the effect. Live preview reuses the
 * Shape path: RunLivePreview sets Shape while IsLivePreviewActive suppresses its notifications,
 * and SyncLiveProperties asks the panel to refresh its UI. Ease values go to the panel under the
 * name FreezeRegion, and their revert flags are derived from the values rather than supplied by
 * the model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using InteropDependencies.Project;
using Prism.Commands;
using Prism.Mvvm;
using Theming.Colors;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Effects;
using WPFCommonFiles.Interfaces;
using WPFPropertiesPanel.Effects;
using WPFPropertiesPanel.Presets;
using WPFPropertiesPanel.ViewModel;

namespace WPFPropertiesPanel.FreezeRegion
{
    public class FreezeRegionViewModel : BindableBase, IFreezeRegionViewModel, IControlCommandCombinerProvider, ILivePreviewable
    {
        /// <summary>
        /// All eight dependencies are required, and a null throws. The bypass view model can be
        /// built before the other members are set because EffectDef is a fixed definition, not a
        /// constructor argument.
        /// </summary>
        public FreezeRegionViewModel(
            IEffectModifier effectModifier,
            ITimelineSelectionState timelineSelectionState,
            IControlCommandCombiner controlCommandCombiner,
            IPresetableEffectViewModel presetableEffectViewModel,
            IThemeColorPaletteFactory themeColorPaletteFactory,
            IPropertyReverter propertyReverter,
            IPropertiesPanel propertiesPanel,
            IGetPropertySetterProvider propertySetterProvider)
        {
            EffectModifier = effectModifier ?? throw new ArgumentNullException(nameof(effectModifier));
            TimelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
            ControlCommandCombiner = controlCommandCombiner ?? throw new ArgumentNullException(nameof(controlCommandCombiner));
            PresetableEffectViewModel = presetableEffectViewModel ?? throw new ArgumentNullException(nameof(presetableEffectViewModel));
            ThemeColorPaletteFactory = themeColorPaletteFactory ?? throw new ArgumentNullException(nameof(themeColorPaletteFactory));
            PropertyReverter = propertyReverter ?? throw new ArgumentNullException(nameof(propertyReverter));
            _propertiesPanel = propertiesPanel ?? throw new ArgumentNullException(nameof(propertiesPanel));
            _propertySetterProvider = propertySetterProvider ?? throw new ArgumentNullException(nameof(propertySetterProvider));
            BypassableEffectViewModel = new BypassableEffectViewModel(_propertiesPanel, EffectDef);
            PropertiesExpander = new PropertiesExpander();
        }

        public IEffectModifier EffectModifier { get; }

        public ITimelineSelectionState TimelineSelectionState { get; }
        public IControlCommandCombiner ControlCommandCombiner { get; }
        public IPresetableEffectViewModel PresetableEffectViewModel { get; }

        public IThemeColorPaletteFactory ThemeColorPaletteFactory { get; }

        public IPropertyReverter PropertyReverter { get; }
        public IBypassableEffectViewModel BypassableEffectViewModel { get;  }

        private readonly IPropertiesPanel _propertiesPanel;
        private readonly IGetPropertySetterProvider _propertySetterProvider;

        public EffectDef EffectDef => EffectCollections.FreezeRegionDef;

        public IPropertiesExpander PropertiesExpander { get; }

        /// <summary>
        /// A new collection is built on each read, holding only Rectangle and Oval. Shapes.None,
        /// which marks a mixed selection, is never offered as a choice.
        /// </summary>
        public ObservableCollection<Shapes> ShapeType => new ObservableCollection<Shapes> {Shapes.Rectangle, Shapes.Oval};

        private Shapes _shape;

        public Shapes Shape
        {
            get { return _shape; }

            set
            {
                // The effect is written only on a real change and receives the enum's integer
                // value. The notifications below run even when the value is unchanged.
                if (_shape != value)
                {
                    _shape = value;
                    _propertiesPanel.ChangeEffectIntPropertyValue(PropertyType.Shape, (int) value,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }

                // During live preview the effect is updated but bound controls are not notified,
                // so the shape shown in the UI does not follow the previewed one.
                // CanChangeCornerRadius is raised alongside because it depends on Shape.
                if (!IsLivePreviewActive)
                {
                    RaisePropertyChanged();
                    RaisePropertyChanged(nameof(CanChangeCornerRadius));
                }
            }
        }

        /// <summary>
        /// The revertable flags below only store and notify; UpdateRevertableProperties fills them
        /// from outside.
        /// </summary>
        private bool _isShapeRevertable;
        public bool IsShapeRevertable
        {
            get { return _isShapeRevertable; }
            set { SetProperty(ref _isShapeRevertable, value); }
        }

        private bool? _invert;
        public bool? Invert
        {
            get { return _invert; }

            set
            {
                // Null means the selection mixes values; set here, it is sent to the effect as 0.
                if (SetProperty(ref _invert, value))
                {
                    _propertiesPanel.ChangeEffectIntPropertyValue(PropertyType.Invert, value == true ? 1 : 0,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private bool _isInvertRevertable;
        public bool IsInvertRevertable
        {
            get { return _isInvertRevertable; }
            set { SetProperty(ref _isInvertRevertable, value); }
        }

        private bool? _freezeEndFrame;
        public bool? FreezeEndFrame
        {
            get { return _freezeEndFrame; }

            set
            {
                if (SetProperty(ref _freezeEndFrame, value))
                {
                    //Since the value can be null and the function is looking for the iFrameFreezeBehavior value in 
                    //FreezeRegionEffect.h which only has 1 and 0 the FreezeEndFrame value needs to be converted to either a  1 or 0
                    _propertiesPanel.ChangeEffectIntPropertyValue(PropertyType.FreezeBehavior, value == true ? 1 : 0,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private bool _isFreezeEndFrameRevertable;
        public bool IsFreezeEndFrameRevertable
        {
            get { return _isFreezeEndFrameRevertable; }
            set { SetProperty(ref _isFreezeEndFrameRevertable, value); }
        }

        private double _opacity;
        public double Opacity
        {
            get { return _opacity; }

            set
            {
                if (SetProperty(ref _opacity, value))
                {
                    // The panel takes opacity as a fraction, so 75 shown here is sent as 0.75. The
                    // field keeps the shown value.
                    _propertiesPanel.ChangeEffectDoublePropertyValue(PropertyType.Opacity, value / 100,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private bool _isOpacityRevertable;
        public bool IsOpacityRevertable
        {
            get { return _isOpacityRevertable; }
            set { SetProperty(ref _isOpacityRevertable, value); }
        }

        private double _rotation;

        public double Rotation
        {
            get { return _rotation; }

            set
            {
                if (SetProperty(ref _rotation, value))
                {
                    // Shown in degrees and sent in radians: 90 becomes 90 × π/180 ≈ 1.5708.
                    _propertiesPanel.ChangeEffectDoublePropertyValue(PropertyType.Rotation, value * (Math.PI / 180.0),
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private bool _isRotationRevertable;
        public bool IsRotationRevertable
        {
            get { return _isRotationRevertable; }
            set { SetProperty(ref _isRotationRevertable, value); }
        }

        private double _cornerRadius;

        public double CornerRadius
        {
            get { return _cornerRadius; }

            set
            {
                if (SetProperty(ref _cornerRadius, value))
                {
                    // Sent unchanged, with no unit conversion.
                    _propertiesPanel.ChangeEffectDoublePropertyValue(PropertyType.RoundedCornerRadius, value,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private bool _isCornerRadiusRevertable;
        public bool IsCornerRadiusRevertable
        {
            get { return _isCornerRadiusRevertable; }
            set { SetProperty(ref _isCornerRadiusRevertable, value); }
        }

        /// <summary>
        /// True only for Rectangle; Oval and the indeterminate None both give false.
        /// </summary>
        public bool CanChangeCornerRadius => Shape == Shapes.Rectangle;

        private double _blend;
        public double Blend
        {
            get { return _blend; }

            set
            {
                if (SetProperty(ref _blend, value))
                {
                    // Blend is sent as the Feather property and scaled like Opacity, so 20 becomes
                    // 0.2.
                    _propertiesPanel.ChangeEffectDoublePropertyValue(PropertyType.Feather, value / 100,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private bool _isBlendRevertable;
        public bool IsBlendRevertable
        {
            get { return _isBlendRevertable; }
            set { SetProperty(ref _isBlendRevertable, value); }
        }

        private double _easeIn;

        public double EaseIn
        {
            get { return _easeIn; }

            set
            {
                if (SetProperty(ref _easeIn, value))
                {
                    // Ease values are keyed by the name FreezeRegion rather than by a property
                    // type. The revert flag is re-raised because it is derived from this value.
                    _propertiesPanel.ChangeEffectEaseIn(nameof(FreezeRegionProperties.FreezeRegion), _easeIn);
                    RaisePropertyChanged(nameof(IsEaseInRevertable));
                }
            }
        }

        /// <summary>
        /// Revertable whenever the ease differs from 0 by at least 1e-8. For example, 0.5 gives
        /// true, while 0.000000001 counts as 0 and gives false.
        /// </summary>
        public bool IsEaseInRevertable => !IsAlmostTheSame(EaseIn, 0.0);

        private double _easeOut;

        public double EaseOut
        {
            get { return _easeOut; }

            set
            {
                if (SetProperty(ref _easeOut, value))
                {
                    _propertiesPanel.ChangeEffectEaseOut(nameof(FreezeRegionProperties.FreezeRegion), _easeOut);
                    RaisePropertyChanged(nameof(IsEaseOutRevertable));
                }
            }
        }

        public bool IsEaseOutRevertable => !IsAlmostTheSame(EaseOut, 0.0);

        /// <summary>
        /// Compares the absolute difference against a fixed tolerance of 1e-8 instead of testing
        /// doubles for exact equality.
        /// </summary>
        private bool IsAlmostTheSame(double value, double defaultValue) => Math.Abs(value - defaultValue) < 1e-8;

        /// <summary>
        /// Shape, Invert and FreezeEndFrame are cleared through their fields, so a refresh writes
        /// nothing to the effect.
        /// </summary>
        public void UpdateIndeterminateProperties(IEnumerable<PropertyType> indeterminateProperties)
        {
            // Properties that are not listed keep their current values, and nothing is reset to a
            // default here. Shape notifications follow the same live-preview rule as the Shape
            // setter, while Invert and FreezeEndFrame always notify.
            if (indeterminateProperties.Contains(PropertyType.Shape))
            {
                // None marks a mixed selection and also makes CanChangeCornerRadius false.
                _shape = Shapes.None;

                if (!IsLivePreviewActive)
                {
                    RaisePropertyChanged(nameof(Shape));
                    RaisePropertyChanged(nameof(CanChangeCornerRadius));
                }
            }

            if (indeterminateProperties.Contains(PropertyType.Invert))
            {
                _invert = null;
                RaisePropertyChanged(nameof(Invert));
            }

            if (indeterminateProperties.Contains(PropertyType.FreezeBehavior))
            {
                _freezeEndFrame = null;
                RaisePropertyChanged(nameof(FreezeEndFrame));
            }
        }

        /// <summary>
        /// Every flag is recomputed on each call, so a property type missing from the list clears
        /// its flag and an empty list clears all seven. Ease revert flags are not set here because
        /// they follow the ease values.
        /// </summary>
        public void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties)
        {
            IsShapeRevertable = revertableProperties.Contains(PropertyType.Shape);
            IsInvertRevertable = revertableProperties.Contains(PropertyType.Invert);
            IsRotationRevertable = revertableProperties.Contains(PropertyType.Rotation);
            IsCornerRadiusRevertable = revertableProperties.Contains(PropertyType.RoundedCornerRadius);
            IsOpacityRevertable = revertableProperties.Contains(PropertyType.Opacity);
            IsFreezeEndFrameRevertable = revertableProperties.Contains(PropertyType.FreezeBehavior);
            IsBlendRevertable = revertableProperties.Contains(PropertyType.Feather);
        }

        /// <summary>
        /// The model's ease values go to the fields, so the refresh sends nothing back to the
        /// panel.
        /// </summary>
        public void UpdateEaseInOutProperties(EaseInOutEventArgs args)
        {
            // A revert flag is raised only when its ease value actually changed, since the flag
            // depends on nothing else.
            if (SetProperty(ref _easeIn, args.FreezeRegionEaseIn, nameof(EaseIn)))
            {
                RaisePropertyChanged(nameof(IsEaseInRevertable));
            }
            if (SetProperty(ref _easeOut, args.FreezeRegionEaseOut, nameof(EaseOut)))
            {
                RaisePropertyChanged(nameof(IsEaseOutRevertable));
            }
        }

        private ICommand _revertAllCommand;
        /// <summary>
        /// Created once on first read and always executable. It hands the whole effect to the
        /// property reverter by the name FreezeRegion, and it does not clear any revertable flag
        /// itself.
        /// </summary>
        public ICommand RevertAllCommand => _revertAllCommand ?? (_revertAllCommand = new DelegateCommand(() => PropertyReverter.RevertEffect(nameof(FreezeRegionProperties.FreezeRegion))));

        /// <summary>
        /// Set from outside; while it is true, Shape changes skip their PropertyChanged
        /// notifications.
        /// </summary>
        public bool IsLivePreviewActive { get; set; }

        public void RunLivePreview(object livePreviewItem)
        {
            // Any item that is not a Shapes value is ignored. A previewed shape goes through the
            // Shape setter, so it reaches the effect just as a user choice would.
            if (livePreviewItem is Shapes shape)
            {
                Shape = shape;
            }
        }

        //Syncing Effects is not needed here, as we are actually changing the freeze shape
        //not columns / line width, etc. Which is what the Sync command called otherwise
        //effects.
        public void SyncLiveProperties()
        {
            // Only a UI refresh is requested; no property values are written.
            _propertiesPanel.ForceUIUpdate();
        }
    }
}
