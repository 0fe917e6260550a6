using System.Collections.Generic;
using InteropDependencies.QuickProperties;

namespace WPFPropertiesPanel.QuickProperties
{
    /// <summary>
    /// Provides a service to create a Properties Panel-specific view models from a list of Quick Properties.
    /// </summary>
    public interface IQuickPropertyViewModelCreator
    {
        /// <summary>
        /// Creates a collection of BaseQuickPropertyViewModels.
        /// </summary>
        /// <returns>A collection of BaseQuickPropertyViewModels to be bound to the Properties Panel Quickproperty section.</returns>
        IEnumerable<BaseQuickPropertyViewModel> CreatePropertiesPanelViewModels(IEnumerable<BaseQuickProperty> quickProperties);
        
        /// <summary>
        /// Creates a collection of WPFCommon QuickPropertyViewModels.
        /// </summary>
        /// <returns>A collection of WPFCommon quick properites, to be added to the collections used by the Quick Property editor.</returns>
        IEnumerable<IQuickPropertyEditorQuickProperty> CreateEditorViewModels(IList<BaseQuickProperty> quickProperties);

        /// <summary>
        /// Creates a QuickPropertyViewModel for editing a Quick Property.
        /// </summary>
        /// <param name="quickProperty">A concrete implementation of BaseQuickProperty.</param>
        /// <param name="linkedObjects">A collection of QuickPropertyLinkedObjects.</param>
        /// <returns>An instance of IQuickPropertyEditorQuickProperty with all the specified properties.</returns>
        IQuickPropertyEditorQuickProperty CreateEditorViewModel(BaseQuickProperty quickProperty, IEnumerable<QuickPropertyLinkedObject> linkedObjects);
    }
}
