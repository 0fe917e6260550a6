/*
 * Presents one effect definition as a list of editable properties plus ease-in and ease-out
 * settings, and sends each edit to the properties panel keyed by the effect's model name. The
 * constructor builds one property view model per definition property. Each one is wired to change
 * and revert callbacks that fetch a setter from the setter provider at the moment they call the
 * panel. Model refreshes arrive through UpdateProperties and UpdateEasingData, which overwrite the
 * shown values without sending them back. HasRevertibleProperties merges the per-property and ease
 * revert flags and gates the revert-all command.
 */
using InteropDependencies.Effects;
using InteropDependencies.Model;
using InteropDependencies.PropertiesPanel;
using InteropDependencies.Project;
using Prism.Commands;
using Prism.Mvvm;
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using WPFPropertiesPanel.DynamicProperties;
using WPFPropertiesPanel.ViewModel;
using System.Collections.ObjectModel;
using Theming.Colors;
using WPFPropertiesPanel.Presets;
using WPFCommonFiles.Interfaces;
using WPFCommonFiles.DataTypes;
using WPFPropertiesPanel.Effects;
using System.Collections.Generic;
using WPFCommonFiles.Effects;

namespace WPFPropertiesPanel.Effects
{
    public class DynamicEffectViewModel : BindableBase
    {
        /// <summary>
        /// Each dependency is required, and a null throws before any property view model is built.
        /// EffectDef is assigned first because the bypass view model, the property list and the
        /// easing check below all read it.
        /// </summary>
        public DynamicEffectViewModel(PropertiesEffectDef effectDef,
            IPropertiesPanel propertiesPanelGate,
            ITimelineSelectionState timelineSelectionState,
            IControlCommandCombiner controlCommandCombiner,
            IEffectModifier effectModifier,
            IGetPropertySetterProvider propertySetterProvider,
            IPresetableEffectViewModel presetableEffectViewModel,
            IThemeColorPaletteFactory themeColorPaletteFactory)
        {
            EffectDef = effectDef ?? throw new ArgumentNullException(nameof(effectDef));
            _propertiesPanelGate = propertiesPanelGate ?? throw new ArgumentNullException(nameof(propertiesPanelGate));
            TimelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
            _controlCommandCombiner = controlCommandCombiner ?? throw new ArgumentNullException(nameof(controlCommandCombiner));
            EffectModifier = effectModifier ?? throw new ArgumentNullException(nameof(effectModifier));
            _propertySetterProvider = propertySetterProvider ?? throw new ArgumentNullException(nameof(propertySetterProvider));
            PresetableEffectViewModel = presetableEffectViewModel ?? throw new ArgumentNullException(nameof(presetableEffectViewModel));
            _themeColorPaletteFactory = themeColorPaletteFactory ?? throw new ArgumentNullException(nameof(themeColorPaletteFactory));
            PropertiesExpander = new PropertiesExpander();
            BypassableEffectViewModel = new BypassableEffectViewModel(_propertiesPanelGate, EffectDef);

            CreateProperties(EffectDef.Properties);

            // Without easing data, easing stays unsupported, both ease values stay at 0 and both
            // revert flags stay false.
            if (EffectDef.EasingData != null)
            {
                UpdateEasingData(EffectDef.EasingData);
            }

        }

        public string DisplayName => EffectDisplayNameFinder.FromModelName(EffectDef.ModelName);


        public ObservableCollection<DynamicPropertyViewModel> Properties { get; } =
            new ObservableCollection<DynamicPropertyViewModel>();

        /// <summary>
        /// This is computed on each read, so bound state updates only when PropertyChanged is
        /// raised for it. CreateProperties, UpdateProperties and the two ease revert flag setters
        /// raise it.
        /// </summary>
        public bool HasRevertibleProperties => Properties.Any(p => p.IsRevertible) || IsEaseInRevertible || IsEaseOutRevertible;
        /// <summary>
        /// Reverts every property of this effect in one panel call, using the revert setter rather
        /// than the effect-definition setter that single edits use.
        /// </summary>
        private void RevertEffectProperties()
        {
            var setter = _propertySetterProvider.GetRevertPropertySetter();
            _propertiesPanelGate.RevertAllEffectProperties(EffectDef.ModelName, setter);
        }

        public PropertiesEffectDef EffectDef { get; }
        public ITimelineSelectionState TimelineSelectionState { get; }
        public IEffectModifier EffectModifier { get; }
        public IPropertiesExpander PropertiesExpander { get; }
        public IBypassableEffectViewModel BypassableEffectViewModel { get; }
        public IPresetableEffectViewModel PresetableEffectViewModel { get; }

        private ICommand _revertEffectPropertiesCommand;

        /// <summary>
        /// Created on first read and then reused, so all bindings share one command.
        /// ObservesCanExecute re-reads HasRevertibleProperties whenever PropertyChanged is raised
        /// for it, which keeps the command disabled while nothing can be reverted.
        /// </summary>
        public ICommand RevertEffectPropertiesCommand =>
            _revertEffectPropertiesCommand ?? (_revertEffectPropertiesCommand = new DelegateCommand(RevertEffectProperties).ObservesCanExecute(() => HasRevertibleProperties));

        private readonly IPropertiesPanel _propertiesPanelGate;
        private readonly IControlCommandCombiner _controlCommandCombiner;
        private readonly IGetPropertySetterProvider _propertySetterProvider;
        private readonly IThemeColorPaletteFactory _themeColorPaletteFactory;

        /// <summary>
        /// Appends in input order without clearing earlier entries. An empty sequence adds nothing
        /// but still refreshes HasRevertibleProperties.
        /// </summary>
        private void CreateProperties(IEnumerable<DynamicProperty> newProperties)
        {
            foreach (var property in newProperties)
            {
                // Each loop pass captures its own property. The change callback sends that
                // property to the panel with an effect-definition setter, and the revert callback
                // resets just that property with a revert setter. Both callbacks ask for a fresh
                // setter on every call.
                var dynamicPropertyViewModel = new DynamicPropertyViewModel(property, () =>
                {
                    var setter = _propertySetterProvider.GetPropertySetter(PropertyCategory.EFFECT_DEFINITION);
                    _propertiesPanelGate.ChangeEffectPropertyValue(EffectDef.ModelName, property, setter);
                }, () =>
                {
                    var setter = _propertySetterProvider.GetRevertPropertySetter();
                    _propertiesPanelGate.RevertEffectPropertyValue(EffectDef.ModelName, property, setter);
                }, _controlCommandCombiner, _themeColorPaletteFactory)
                {
                    IsRevertible = property.IsRevertible
                };

                Properties.Add(dynamicPropertyViewModel);
            }

            RaisePropertyChanged(nameof(HasRevertibleProperties));
        }

        /// <summary>
        /// Refreshes existing view models only. An incoming property with no matching name is
        /// ignored, and a view model with no match keeps its value and revert flag, so the list
        /// never grows or shrinks here.
        /// </summary>
        public void UpdateProperties(IEnumerable<DynamicProperty> properties)
        {
            foreach (var property in Properties)
            {
                // Names match case-insensitively, so an incoming OPACITY updates a view model
                // named Opacity. When several incoming properties match, only the first is used.
                var matchingProperties =
                    properties.Where(prop => prop.Name.Equals(property.Name, StringComparison.OrdinalIgnoreCase));

                if (matchingProperties.Any())
                {
                    var matching = matchingProperties.First();
                    property.UpdateValue(matching.Value);
                    property.IsRevertible = matching.IsRevertible;
                }
            }

            RaisePropertyChanged(nameof(HasRevertibleProperties));
        }

        private bool _isEasingSupported;
        public bool IsEasingSupported
        {
            get { return _isEasingSupported; }
            set { SetProperty(ref _isEasingSupported, value); }
        }

        private double _easeIn;
        public double EaseIn
        {
            get { return _easeIn; }

            set
            {
                // SetProperty returns false for an unchanged value, so setting the same ease again
                // sends nothing to the panel.
                if (SetProperty(ref _easeIn, value))
                {
                    _propertiesPanelGate.ChangeEffectEaseIn(EffectDef.ModelName, _easeIn);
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
                    _propertiesPanelGate.ChangeEffectEaseOut(EffectDef.ModelName, _easeOut);
                }
            }
        }

        private bool _isEaseInRevertible;
        public bool IsEaseInRevertible
        {
            get { return _isEaseInRevertible; }

            set
            {
                // Raised only on a real change, which lets the revert-all command re-evaluate
                // whether it can run.
                if (SetProperty(ref _isEaseInRevertible, value))
                {
                    RaisePropertyChanged(nameof(HasRevertibleProperties));
                }
            }
        }

        private bool _isEaseOutRevertible;
        public bool IsEaseOutRevertible
        {
            get { return _isEaseOutRevertible; }
            set
            {
                if (SetProperty(ref _isEaseOutRevertible, value))
                {
                    RaisePropertyChanged(nameof(HasRevertibleProperties));
                }
            }
        }

        /// <summary>
        /// The model's ease values go to the fields, so the refresh sends nothing back to the
        /// panel. Without easing data the values stay as they are.
        /// </summary>
        public void UpdateEasingData(EffectEasingData effectEasingData)
        {
            if (effectEasingData == null)
            {
                return;
            }

            IsEasingSupported = effectEasingData.IsEasingSupported;
            // Passing the property name makes SetProperty still raise PropertyChanged for EaseIn
            // and EaseOut, so bound controls show the refreshed values.
            SetProperty(ref _easeIn, effectEasingData.EaseInSeconds, nameof(EaseIn));
            SetProperty(ref _easeOut, effectEasingData.EaseOutSeconds, nameof(EaseOut));
            // These use the public setters so that HasRevertibleProperties is re-raised when
            // either flag flips.
            IsEaseInRevertible = effectEasingData.IsEaseInRevertible;
            IsEaseOutRevertible = effectEasingData.IsEaseOutRevertible;
        }

        /// <summary>
        /// Only asks the panel to revert; this method does not change EaseIn or IsEaseInRevertible.
        /// </summary>
        private void RevertEaseIn()
        {
            _propertiesPanelGate.RevertEffectEaseIn(EffectDef.ModelName);
        }

        private ICommand _revertEaseInCommand;
        public ICommand RevertEaseInCommand
        {
            get
            {
                // Created once on first read. It has no can-execute condition, so unlike
                // RevertEffectPropertiesCommand it stays executable whatever IsEaseInRevertible
                // holds.
                return _revertEaseInCommand ?? (_revertEaseInCommand = new DelegateCommand(RevertEaseIn));
            }
        }

        private void RevertEaseOut()
        {
            _propertiesPanelGate.RevertEffectEaseOut(EffectDef.ModelName);
        }

        private ICommand _revertEaseOutCommand;
        public ICommand RevertEaseOutCommand
        {
            get
            {
                // Same pattern as RevertEaseInCommand, for ease-out.
                return _revertEaseOutCommand ?? (_revertEaseOutCommand = new DelegateCommand(RevertEaseOut));
            }
        }
    }
}
