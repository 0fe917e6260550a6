/*
 * Shares whether the properties panel is open as a settable flag.
 */
namespace WPFCommonFiles
{
    public interface IPropertiesPanelVisualState
    {
        bool IsPanelOpen { get; set; }
    }
}
