/*
 * Declares a contract that takes effect state as a sequence of dynamic properties and easing data
 * as a separate argument, alongside a bypassable effect view model.
 */
using System.Collections.Generic;
using InteropDependencies.Effects;
using InteropDependencies.Model;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.CursorColor
{
    public interface ICursorColorViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }

        void UpdateProperties(IEnumerable<DynamicProperty> properties);
        void UpdateEasingData(EffectEasingData effectEasingData);
    }
}
