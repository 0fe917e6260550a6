using System.Collections.ObjectModel;
using InteropDependencies.QuickProperties;

namespace WPFPropertiesPanel.QuickProperties
{
    /// <summary>
    /// A service to manage the linking and unlinking of Quick Properties.
    /// </summary>
    public interface IQuickPropertyLinkingService
    {
        /// <summary>
        /// Links a Quick Property with its linked objects, in the specified collection.
        /// </summary>
        /// <param name="sourceCollection">The collection to look for the Quick Property in.</param>
        /// <param name="quickProperty">The Quick Property in need of linking.</param>
        void LinkObjects(ObservableCollection<IQuickPropertyEditorQuickProperty> sourceCollection, IQuickPropertyEditorQuickProperty quickProperty);
        /// <summary>
        /// Unlinks a Quick Property and its linked objects out of the specified collection, and into a collection of unlinked properties.
        /// </summary>
        /// <param name="collectionToMoveUnlinkedPropertiesTo">The collection which will house the resulting unlinked properties.</param>
        /// <param name="quickProperty">The Quick Property to unlink.</param>
        void UnlinkObjects(ObservableCollection<IQuickPropertyEditorQuickProperty> collectionToMoveUnlinkedPropertiesTo, IQuickPropertyEditorQuickProperty quickProperty);
        /// <summary>
        /// Iterates through a property collection to check if each property can be linked.
        /// </summary>
        /// <param name="sourceCollection">The collection to evaluate linkability for.</param>
        void EvaluateLinkability(ObservableCollection<IQuickPropertyEditorQuickProperty> sourceCollection);
    }
}
