/*
 * Holds settable flags for each callout kind present in the selection, plus a general callout
 * flag. RemixCalloutSelected and RemixCalloutWithTextSelected are get-only, so callers can read
 * them but cannot assign them.
 */
namespace WPFPropertiesPanel.ViewModel.Annotations
{
    public interface ICalloutSelectionStateViewModel
    {
        bool HasRemixTextCallout { get; set; }
        bool HasRemixTextOnlyCallout { get; set; }
        bool HasRemixLineCallout { get; set; }
        bool HasRemixShapeCallout { get; set; }
        bool HasKeystrokeCallout { get; set; }
        bool HasSketchMotionCallout { get; set; }
        bool HasHighlightCallout { get; set; }
        bool HasBlurCallout { get; set; }
        bool HasSpotlightOrPixelateCallout { get; set; }
        bool TextOnlyCalloutSelected { get; set; }
        bool RemixCalloutWithTextSelected { get; }
        bool RemixCalloutSelected { get; }
        bool CalloutSelected { get; set; }

    }
}
