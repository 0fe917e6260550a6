/*
 * Exposes one source effect definition to the properties panel as a list of property view models,
 * one per definition property, built in the constructor. Each property view model gets two
 * callbacks that send an edit or a revert through the panel gate. The callbacks name the effect by
 * its model name and fetch a setter from the provider at the moment they run. UpdateProperties
 * later copies values and revert flags reported for the selection onto those same view models.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using InteropDependencies.Effects;
using InteropDependencies.Model;
using InteropDependencies.PropertiesPanel;
using InteropDependencies.Project;
using Prism.Mvvm;
using Theming.Colors;
using WPFCommonFiles.DataTypes;
using WPFCommonFiles.Interfaces;
using WPFPropertiesPanel.DynamicProperties;

namespace WPFPropertiesPanel.Effects
{
    /// <summary>
    /// Generic view model for an effect applied to a clip's source; one property view model per
    /// DynamicProperty of the definition.
    /// </summary>
    public class SourceEffectViewModel : BindableBase
    {
        private readonly IPropertiesPanel _propertiesPanelGate;
        private readonly IGetPropertySetterProvider _propertySetterProvider;

        public SourceEffectViewModel(SourceEffectDef effectDef,
            IPropertiesPanel propertiesPanelGate,
            ITimelineSelectionState timelineSelectionState,
            IControlCommandCombiner controlCommandCombiner,
            IEffectModifier effectModifier,
            IGetPropertySetterProvider propertySetterProvider,
            IThemeColorPaletteFactory themeColorPaletteFactory)
        {
            EffectDef = effectDef ?? throw new ArgumentNullException(nameof(effectDef));
            _propertiesPanelGate = propertiesPanelGate ?? throw new ArgumentNullException(nameof(propertiesPanelGate));
            _propertySetterProvider = propertySetterProvider ?? throw new ArgumentNullException(nameof(propertySetterProvider));

            foreach (var property in EffectDef.Properties)
            {
                // Both lambdas capture the foreach variable, and each iteration has its own copy
                // of it, so every callback targets its own property. The setter is fetched each
                // time a callback runs, not once here.
                Properties.Add(new DynamicPropertyViewModel(property,
                    () => _propertiesPanelGate.ChangeEffectPropertyValue(EffectDef.ModelName, property, _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION)),
                    () => _propertiesPanelGate.RevertEffectPropertyValue(EffectDef.ModelName, property, _propertySetterProvider.GetRevertPropertySetter()),
                    controlCommandCombiner, themeColorPaletteFactory)
                {
                    // The starting revert state comes from the definition; UpdateProperties
                    // overwrites it with what the selection reports.
                    IsRevertible = property.IsRevertible
                });
            }
        }

        public SourceEffectDef EffectDef { get; }

        public ObservableCollection<DynamicPropertyViewModel> Properties { get; } = new ObservableCollection<DynamicPropertyViewModel>();

        private bool _showSourceName;
        public bool ShowSourceName
        {
            get { return _showSourceName; }
            set { SetProperty(ref _showSourceName, value); }
        }

        /// <summary>
        /// Same rule as DynamicEffectViewModel.UpdateProperties: names match case-insensitively and
        /// unknown properties are ignored.
        /// </summary>
        public void UpdateProperties(IEnumerable<DynamicProperty> properties)
        {
            foreach (var property in Properties)
            {
                // Matching ignores case, so a reported "Opacity" updates a view model named
                // "opacity". If several reported properties share a name, only the first counts.
                // The input is enumerated once per view model.
                var matching = properties.FirstOrDefault(prop => prop.Name.Equals(property.Name, StringComparison.OrdinalIgnoreCase));
                // Properties the selection does not report keep their current value and revert
                // flag.
                if (matching != null)
                {
                    property.Value = matching.Value;
                    property.IsRevertible = matching.IsRevertible;
                }
            }
        }
    }
}
