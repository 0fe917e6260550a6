using Prism.Mvvm;

namespace WPFPropertiesPanel.QuickProperties
{
    /// <summary>
    /// Base of the view models shown in the quick properties section.
    /// </summary>
    public abstract class BaseQuickPropertyViewModel : BindableBase
    {
    }
}
