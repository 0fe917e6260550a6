/*
 * Defines preset levels and an audio compression view model contract. Ratio, threshold and gain
 * each come with a revertable flag and a revert command, and a revert-all command covers them
 * together. The contract also exposes volume variation options, a preset with a get-only
 * editability flag, and methods to refresh the preset, update revertable state and clear values.
 */
using System.Collections.Generic;
using System.Windows.Input;
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.AudioEffects
{
    /// <summary>
    /// Custom is the first member, so it is the default value 0 of an unset preset.
    /// </summary>
    public enum VariationPresets
    {
        Custom,

        Low,

        Medium,

        High
    }

    public interface IAudioCompressionViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }

        IEnumerable<VolumeVariation> VolumeVariations { get; }

        int Ratio { get; set; }

        bool IsRatioRevertable { get; set; }

        int Threshold { get; set; }

        bool IsThresholdRevertable { get; set; }

        int Gain { get; set; }

        bool IsGainRevertable { get; set; }

        VariationPresets VariationPreset { get; set; }

        bool IsVariationPresetEditable { get; }

        ICommand RevertAllCommand { get; }

        ICommand RevertRatioCommand { get; }

        ICommand RevertThresholdCommand { get; }

        ICommand RevertGainCommand { get; }

        void UpdateVariationPreset();
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
        void Clear();
    }
}
