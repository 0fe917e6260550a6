/*
 * Declares a single update entry point that takes remix line event args.
 */
using InteropDependencies.Annotations;

namespace WPFPropertiesPanel.ViewModel.Annotations
{
    public interface IRemixArrowAndLineViewModel
    {
        void UpdateRemixLineSectionProperties(RemixLineEventArgs args);
    }
}
