/*
 * Builds effect view models from definitions, with one method for properties effect definitions
 * and one for source effect definitions.
 */
using InteropDependencies.Effects;

namespace WPFPropertiesPanel.Effects
{
    public interface IDynamicEffectViewModelFactory
    {
        DynamicEffectViewModel CreateDynamicEffectViewModel(PropertiesEffectDef effectDef);
        SourceEffectViewModel CreateSourceEffectViewModel(SourceEffectDef effectDef);
    }
}
