/*
 * Builds behavior sections from property args, later refreshes their properties from the same kind
 * of args, and exposes the sections as an observable collection.
 */
using InteropDependencies.Effects;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace WPFPropertiesPanel.ViewModel.Behaviors
{
    public interface IBehaviorsViewModel
    {
        void PopulateBehaviorSections(IEnumerable<BehaviorPropertyArgs> args);
        void UpdateBehaviorProperties(IEnumerable<BehaviorPropertyArgs> args);
        
        ObservableCollection<BehaviorSectionViewModel> BehaviorSections { get; }

    }
}
