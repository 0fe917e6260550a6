namespace WPFPropertiesPanel.Effects
{
    #region Using Statements

    using InteropDependencies.Effects;
    using InteropDependencies.PropertiesPanel;
    using InteropDependencies.Project;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Theming.Colors;
    using WPFCommonFiles.Interfaces;
    using WPFPropertiesPanel.Presets;

    #endregion

    /// <summary>
    /// Factory for creating DynamicEffectViewModel instances.
    /// </summary>
    public class DynamicEffectViewModelFactory : IDynamicEffectViewModelFactory
    {
        #region Fields

        /// <summary>
        /// Ref to the Properties panel viewmodel.
        /// </summary>
        private readonly IPropertiesPanel _propertiesPanelGate;

        /// <summary>
        /// Ref to the timeline selection state.
        /// </summary>
        private readonly ITimelineSelectionState _timelineSelectionState;

        /// <summary>
        /// Ref to the control command combiner.
        /// </summary>
        private readonly IControlCommandCombiner _controlCommandCombiner;

        /// <summary>
        /// Ref to the service to use for modifying effects.
        /// </summary>
        private readonly IEffectModifier _effectModifier;

        /// <summary>
        /// Ref to the properties setter provider.
        /// </summary>
        private readonly IGetPropertySetterProvider _propertySetterProvider;

        /// <summary>
        /// Ref to the presetable effect viewmodel.
        /// </summary>
        private readonly IPresetableEffectViewModel _presetableEffectViewModel;

        private readonly IThemeColorPaletteFactory _themeColorPaletteFactory;

        /// <summary>
        /// Cache of source effect view models, reused across rebuilds of the panel's collection.
        /// </summary>
        private readonly List<SourceEffectViewModel> _sourceEffectViewModels = new List<SourceEffectViewModel>();
        /// <summary>
        /// Cache of dynamic effect view models, looked up before any new one is created.
        /// </summary>
        private readonly List<DynamicEffectViewModel> _dynamicEffectViewModels = new List<DynamicEffectViewModel>();
        #endregion

        #region Constructor
        public DynamicEffectViewModelFactory(IPropertiesPanel propertiesPanelGate,
            ITimelineSelectionState timelineSelectionState,
            IControlCommandCombiner controlCommandCombiner,
            IEffectModifier effectModifier,
            IGetPropertySetterProvider propertySetterProvider,
            IPresetableEffectViewModel presetableEffectViewModel,
            IThemeColorPaletteFactory themeColorPaletteFactory)
        {
            // Every dependency is required; a null argument fails here at construction instead of
            // later when a view model is built.
            _propertiesPanelGate = propertiesPanelGate ?? throw new ArgumentNullException(nameof(propertiesPanelGate));
            _timelineSelectionState = timelineSelectionState ?? throw new ArgumentNullException(nameof(timelineSelectionState));
            _controlCommandCombiner = controlCommandCombiner ?? throw new ArgumentNullException(nameof(controlCommandCombiner));
            _effectModifier = effectModifier ?? throw new ArgumentNullException(nameof(effectModifier));
            _propertySetterProvider = propertySetterProvider ?? throw new ArgumentNullException(nameof(propertySetterProvider));
            _presetableEffectViewModel = presetableEffectViewModel ?? throw new ArgumentNullException(nameof(presetableEffectViewModel));
            _themeColorPaletteFactory = themeColorPaletteFactory ?? throw new ArgumentNullException(nameof(themeColorPaletteFactory));
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create a DynamicEffectViewModel or get an existing one.
        /// </summary>
        /// <param name="effectDef">Data model which will be shuffled into the viewmodel.</param>
        /// <returns>New or existing DynamicEffectViewModel instance.</returns>
        public DynamicEffectViewModel CreateDynamicEffectViewModel(PropertiesEffectDef effectDef)
        {
            // Matching uses EffectDef's == operator, which compares model name and category. A
            // def that matches an existing entry gets that cached view model back rather than a
            // new one.
            var effectViewModel = _dynamicEffectViewModels.FirstOrDefault(cached => cached.EffectDef == effectDef);

            // Only a miss creates a view model, so each distinct effect def gets at most one
            // DynamicEffectViewModel for the factory's lifetime.
            if (effectViewModel == null)
            {
                effectViewModel = new DynamicEffectViewModel(effectDef,
                    _propertiesPanelGate,
                    _timelineSelectionState,
                    _controlCommandCombiner,
                    _effectModifier,
                    _propertySetterProvider,
                    _presetableEffectViewModel,
                    _themeColorPaletteFactory);

                // Entries are never removed here, so this list grows with every distinct effect
                // def seen.
                _dynamicEffectViewModels.Add(effectViewModel);
            }

            return effectViewModel;
        }

        /// <summary>
        /// Create a SourceEffectViewModel or get an existing one.
        /// </summary>
        /// <param name="effectDef">Data model which will be shuffled into the viewmodel.</param>
        /// <returns>New or existing SourceEffectViewModel instance.</returns>
        public SourceEffectViewModel CreateSourceEffectViewModel(SourceEffectDef effectDef)
        {
            // Source effects are cached separately from dynamic effects, using the same
            // EffectDef comparison, so a def is looked up only among earlier source effect view
            // models.
            var sourceEffectViewModel = _sourceEffectViewModels.FirstOrDefault(cached => cached.EffectDef == effectDef);

            if (sourceEffectViewModel == null)
            {
                // Unlike the dynamic case, no presetable effect view model is passed in.
                sourceEffectViewModel = new SourceEffectViewModel(effectDef,
                    _propertiesPanelGate, _timelineSelectionState,
                    _controlCommandCombiner, _effectModifier,
                    _propertySetterProvider,
                    _themeColorPaletteFactory);

                // Cached so later rebuilds of the panel's collection reuse this instance and the
                // state it holds.
                _sourceEffectViewModels.Add(sourceEffectViewModel);
            }

            return sourceEffectViewModel;
        }
        #endregion
    }
}
