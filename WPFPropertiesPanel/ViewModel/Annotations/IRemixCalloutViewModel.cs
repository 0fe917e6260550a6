/*
 * Declares a single update entry point that takes remix callout event args.
 */
using InteropDependencies.Annotations;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    public interface IRemixCalloutViewModel
    {
        void UpdateRemixCalloutSectionProperties(RemixCalloutEventArgs args);
    }
}
