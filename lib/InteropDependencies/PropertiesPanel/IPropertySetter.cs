namespace InteropDependencies.PropertiesPanel
{
    /// <summary>
    /// The editor's description of how a property change is applied and recorded.
    /// </summary>
    public interface IPropertySetter
    {
    }
}
