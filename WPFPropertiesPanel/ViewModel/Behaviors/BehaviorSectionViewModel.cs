using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel.Behaviors
{
    /// <summary>
    /// One behavior of the selection in the behaviors section.
    /// </summary>
    public class BehaviorSectionViewModel : ViewModelBase
    {
    }
}
