namespace WPFPropertiesPanel.Effects
{
    using InteropDependencies.Effects;
    using Prism.Mvvm;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using WPFCommonFiles.Extensions;

    /// <summary>
    /// Viewmodel for the source effects shown in the properties panel.
    /// </summary>
    public class PropertiesPanelSourceEffectsViewModel : BindableBase, IPropertiesPanelSourceEffectsViewModel
    {
        #region Fields

        /// <summary>
        /// The factory for DynamicEffectViewModels.
        /// </summary>
        private readonly IDynamicEffectViewModelFactory _dynamicEffectViewModelFactory;
        #endregion

        #region Public Properties
        /// <summary>
        /// The collection of source effect view models, declared as Observable for the view's
        /// sake.
        /// </summary>
        public ObservableCollection<SourceEffectViewModel> EffectViewModels { get; } = new ObservableCollection<SourceEffectViewModel>();
        #endregion

        #region Constructor
        /// <summary>
        /// Ctor.
        /// </summary>
        /// <param name="dynamicEffectViewModelFactory">Factory for DynamicEffectViewModels.</param>
        public PropertiesPanelSourceEffectsViewModel(IDynamicEffectViewModelFactory dynamicEffectViewModelFactory)
        {
            _dynamicEffectViewModelFactory = dynamicEffectViewModelFactory ?? throw new ArgumentNullException(nameof(dynamicEffectViewModelFactory));
        }
        #endregion

        #region IPropertiesPanelSourceEffectsViewModel
        /// <summary>
        /// Update the collection of effectdefs for the view, viewmodel, if called for.
        /// </summary>
        /// <param name="sourceEffects">The collection of source effects metadata.</param>
        public void UpdateSourceEffects(IEnumerable<SourceEffectDef> sourceEffects)
        {
            //For the case that the timeline item doesn't change, do nothing
            if (EffectViewModels.Select(sevm => sevm.EffectDef).IsEqual(sourceEffects))
            {
                // An unchanged sequence keeps the existing collection, so the view is not reset
                // when the same item is reselected.
                return;
            }

            //Otherwise, rebuild the collection.
            EffectViewModels.Clear();

            // The source name is shown only when there is more than one effect; a single effect or
            // an empty list hides it. sourceEffects is enumerated again here and in the loop.
            var showSourceEffectName = sourceEffects.Count() > 1;

            foreach (var sourceEffect in sourceEffects)
            {
                // The factory may return an instance already cached, so ShowSourceName is set on
                // every rebuild to reflect the current count.
                SourceEffectViewModel viewModel = _dynamicEffectViewModelFactory.CreateSourceEffectViewModel(sourceEffect);
                viewModel.ShowSourceName = showSourceEffectName;
                EffectViewModels.Add(viewModel);
            }
        }

        /// <summary>
        /// Update all existing source effect viewmodels with data.
        /// </summary>
        /// <param name="sourceEffects">The collection of source effects data.</param>
        public void UpdateSourceEffectProperties(IEnumerable<SourceEffectDef> sourceEffects)
        {
            foreach (var effectDef in sourceEffects)
            {
                // A def with no matching view model is skipped. Matching uses Equals, which
                // compares the same way as the factory's == lookup.
                EffectViewModels.FirstOrDefault(sevm => sevm.EffectDef.Equals(effectDef))?.UpdateProperties(effectDef.Properties);
            }
        }
        #endregion
    }
}
