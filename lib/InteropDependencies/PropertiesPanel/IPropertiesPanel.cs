using InteropDependencies.Effects;
using InteropDependencies.Model;

namespace InteropDependencies.PropertiesPanel
{
    /// <summary>
    /// The editor's properties-panel gate: applies the panel's edits to the selected media.
    /// </summary>
    public interface IPropertiesPanel
    {
        void ChangeEffectPropertyValue(string effectName, DynamicProperty property, IPropertySetter setter);
        void RevertEffectPropertyValue(string effectName, DynamicProperty property, IPropertySetter setter);
        void RevertAllEffectProperties(string effectName, IPropertySetter setter);
        void ChangeEffectEaseIn(string effectName, double easeInSeconds);
        void ChangeEffectEaseOut(string effectName, double easeOutSeconds);
        void RevertEffectEaseIn(string effectName);
        void RevertEffectEaseOut(string effectName);
        void ChangeEffectIntPropertyValue(PropertyType propertyType, int value, IPropertySetter setter);
        void ChangeEffectDoublePropertyValue(PropertyType propertyType, double value, IPropertySetter setter);
        bool IsEffectBypassed(EffectDef effectDef);
        void ForceUIUpdate();
    }
}
