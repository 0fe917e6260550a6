/*
 * Creates a theme picker view model for callouts.
 */
namespace Theming.PickerControl
{
    public interface IThemePickerFactory
    {
        IThemePickerViewModel CreateCalloutThemePicker();
    }
}
