using System.Collections.Generic;
using System.Collections.ObjectModel;
using InteropDependencies.QuickProperties;

namespace WPFPropertiesPanel.QuickProperties
{
    /// <summary>
    /// A service to employ the creation service and insert or update items into a collection, as appropriate (intended for Properties Panel QuickProperties section, only).
    /// </summary>
    public interface IQuickPropertyViewModelResolver
    {
        /// <summary>
        /// Creates view models of type <see cref="BaseQuickPropertyViewModel"/> for Properties Panel QuickProperty section, or updates an existing model.
        /// </summary>
        /// <param name="existingQuickPropertyViewModels">Represents the existing view models, whose properties will be updated as needed.</param>
        /// <param name="quickProperties">Quickproperties from which to create view models.</param>
        void BuildQuickPropertyViewModels(ObservableCollection<BaseQuickPropertyViewModel> existingQuickPropertyViewModels, IEnumerable<BaseQuickProperty> quickProperties);
    }
}
