/*
 * Backs the glow effect section. The intensity and radius setters send the new value to the panel
 * with a setter for effect-definition properties, and the ease setters send ease times keyed by
 * the glow model name. Each setter sends only when SetProperty reports a real change. The update
 * methods apply state reported from the selection. Revert flags go through their properties, while
 * ease values are written to the fields directly, so the view is notified without the values being
 * sent back to the panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using Prism.Mvvm;
using WPFCommonFiles.DataTypes;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.VisualEffects
{
    /// <summary>
    /// View model for the glow section; intensity is shown in percent and sent as a fraction.
    /// </summary>
    public class GlowViewModel : BindableBase
    {
        private readonly IPropertiesPanel _propertiesPanel;
        private readonly IGetPropertySetterProvider _propertySetterProvider;

        public GlowViewModel(IPropertiesPanel propertiesPanel, IGetPropertySetterProvider propertySetterProvider)
        {
            _propertiesPanel = propertiesPanel ?? throw new ArgumentNullException(nameof(propertiesPanel));
            _propertySetterProvider = propertySetterProvider ?? throw new ArgumentNullException(nameof(propertySetterProvider));
            // Uses EffectDef, which reads the shared glow definition, so the bypass view model
            // works on the same effect.
            BypassableEffectViewModel = new BypassableEffectViewModel(_propertiesPanel, EffectDef);
        }

        public EffectDef EffectDef => EffectCollections.GlowDef;
        public IBypassableEffectViewModel BypassableEffectViewModel { get; }

        private double _intensity;
        public double Intensity
        {
            get { return _intensity; }
            set
            {
                if (SetProperty(ref _intensity, value))
                {
                    // Example: setting 75 sends 0.75; setting 75 again sends nothing, because
                    // SetProperty returns false.
                    _propertiesPanel.ChangeEffectDoublePropertyValue(PropertyType.VisualEffect_GlowIntensity, value / 100,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private double _radius;
        public double Radius
        {
            get { return _radius; }
            set
            {
                if (SetProperty(ref _radius, value))
                {
                    // Radius is sent unscaled.
                    _propertiesPanel.ChangeEffectDoublePropertyValue(PropertyType.VisualEffect_GlowRadius, value,
                        _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION));
                }
            }
        }

        private bool _isIntensityRevertable;
        public bool IsIntensityRevertable
        {
            get { return _isIntensityRevertable; }
            set { SetProperty(ref _isIntensityRevertable, value); }
        }

        private bool _isRadiusRevertable;
        public bool IsRadiusRevertable
        {
            get { return _isRadiusRevertable; }
            set { SetProperty(ref _isRadiusRevertable, value); }
        }

        private double _easeIn;
        public double EaseIn
        {
            get { return _easeIn; }
            set
            {
                if (SetProperty(ref _easeIn, value))
                {
                    // Passes the field, which SetProperty has just set to value.
                    _propertiesPanel.ChangeEffectEaseIn(EffectDef.ModelName, _easeIn);
                }
            }
        }

        private double _easeOut;
        public double EaseOut
        {
            get { return _easeOut; }
            set
            {
                if (SetProperty(ref _easeOut, value))
                {
                    _propertiesPanel.ChangeEffectEaseOut(EffectDef.ModelName, _easeOut);
                }
            }
        }

        public void UpdateGlowRevertableProperties(IEnumerable<PropertyType> revertableProperties)
        {
            // A flag is true only when its property type is listed, so an empty list clears both
            // flags.
            IsIntensityRevertable = revertableProperties.Contains(PropertyType.VisualEffect_GlowIntensity);
            IsRadiusRevertable = revertableProperties.Contains(PropertyType.VisualEffect_GlowRadius);
        }

        public void UpdateGlowEaseInOutProperties(EaseInOutEventArgs args)
        {
            // Calling SetProperty on the field with the property name skips the EaseIn setter, so
            // an update coming from the selection is not echoed back to the panel.
            SetProperty(ref _easeIn, args.GlowEaseIn, nameof(EaseIn));
            SetProperty(ref _easeOut, args.GlowEaseOut, nameof(EaseOut));
        }
    }
}
