/*
 * Declares a noise removal contract in which sensitivity and amount each have a revertable flag
 * and a revert command. The training type has its own get-only revertable flag, and a training
 * command and its revert command sit beside a revert-all command. UpdateNoiseTrainingType takes
 * the training type as a name string rather than the enum.
 */
using System.Collections.Generic;
using System.Windows.Input;
using InteropDependencies.Effects;
using InteropDependencies.PropertiesPanel;
using WPFPropertiesPanel.Effects;

namespace WPFPropertiesPanel.ViewModel.AudioEffects
{
    public interface INoiseRemovalViewModel
    {
        IBypassableEffectViewModel BypassableEffectViewModel { get; }

        double Sensitivity { get; set; }

        bool IsSensitivityRevertable { get; set; }

        double Amount { get; set; }

        bool IsAmountRevertable { get; set; }

        NoiseTrainingType NoiseTrainingType { get; set; }

        bool IsNoiseTrainingTypeRevertable { get; }

        ICommand RevertAllCommand { get; }

        ICommand RevertSensitivityCommand { get; }

        ICommand RevertAmountCommand { get; }

        ICommand AnalyzedTrainingCommand { get; }

        ICommand RevertAnalyzedTrainingCommand { get; }

        void UpdateNoiseTrainingType(string noiseTrainingName);
        void UpdateRevertableProperties(IEnumerable<PropertyType> revertableProperties);
    }
}
