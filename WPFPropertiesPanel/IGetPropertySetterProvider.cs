using InteropDependencies.PropertiesPanel;
using WPFCommonFiles.DataTypes;

namespace WPFPropertiesPanel
{
    /// <summary>
    /// Gives the setter the properties panel applies an edit or a revert with.
    /// </summary>
    public interface IGetPropertySetterProvider
    {
        IPropertySetter GetPropertySetter(PropertyCategory category);
        IPropertySetter GetRevertPropertySetter();
    }
}
