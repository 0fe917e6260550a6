/*
 * Switches the properties panel's media tab and opens it on selection change updates.
 */
using InteropDependencies.PropertiesPanel;
using WPFCommonFiles.DataTypes;

namespace WPFCommonFiles.Interfaces
{
    public interface IPropertiesPanelViewChanger
    {
        void ChangeMediaView(MediaTabType mediaTabType);
        void OpenPropertiesPanelOnSelectionChange(UpdateUIEventArgs args);
    }
}
