/*
 * Follows the same shape as the cursor color contract: a bypassable effect view model, updates
 * from a sequence of dynamic properties, and easing data delivered separately.
 */
using System.Collections.Generic;
using InteropDependencies.Effects;
using InteropDependencies.Model;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.CursorShadow
{
    public interface ICursorShadowViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }

        void UpdateProperties(IEnumerable<DynamicProperty> properties);
        void UpdateEasingData(EffectEasingData effectEasingData);
    }
}
