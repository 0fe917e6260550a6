/*
 * Defines ramp placement options and an emphasize view model contract with an amount, ramp in and
 * out times, a bypass control and revertable state updates.
 */
using System.Collections.Generic;
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.AudioEffects
{
    /// <summary>
    /// Outside is member 0 and therefore the enum's default.
    /// </summary>
    public enum RampPosition
    {
        Outside,

        Span,

        Inside
    }

    public interface IAudioEmphasizeViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }

        double EmphasizeAmount { get; set; }
        double RampInTime { get; set; }
        double RampOutTime { get; set; }
        /// <summary>
        /// Typed as int rather than RampPosition, so callers pass a plain number.
        /// </summary>
        int CurrentRampValue { get; set; }

        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
