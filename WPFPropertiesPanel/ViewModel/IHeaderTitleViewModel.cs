/*
 * Sets the header title from basic event args together with a multi-select flag.
 */
using InteropDependencies.PropertiesPanel;

namespace WPFPropertiesPanel.ViewModel
{
    public interface IHeaderTitleViewModel
    {
        void UpdateHeaderTitle(BasicEventArgs args, bool multiSelect);
    }
}
