/*
 * Exposes a get-only expanded state alongside a command for toggling it.
 */
using System.Windows.Input;

namespace WPFPropertiesPanel.ViewModel
{
    public interface IPropertiesExpander
    {
        bool IsExpanded { get; }

        ICommand ToggleExpanderCommand { get;}
    }
}
