/*
 * Takes text updates and, through a separate method, auto-rotate and resize settings from remix
 * callout event args.
 */
using InteropDependencies.Annotations;

namespace WPFPropertiesPanel.ViewModel
{
    public interface ICalloutTextViewModel
    {
        void UpdateTextProperties(TextUpdateEventArgs args);
        void UpdateAutoRotateAndResizeProperties(RemixCalloutEventArgs args);
    }
}
