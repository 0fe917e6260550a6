/*
 * Exposes an intensity value with its revertable flag and revert command, and refreshes from
 * spotlight-or-pixelate event args.
 */
using InteropDependencies.Annotations;
using System.Windows.Input;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    public interface ISpotlightOrPixelateViewModel
    {
        double Intensity { get; set; }

        bool IsIntensityRevertable { get; set; }

        ICommand RevertIntensityCommand { get; }

        void UpdateProperties(SpotlightOrPixelateEventArgs args);
    }
}
