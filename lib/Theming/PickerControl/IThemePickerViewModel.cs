/*
 * Marker contract for a theme picker's view model; declares no members.
 */
namespace Theming.PickerControl
{
    public interface IThemePickerViewModel
    {
    }
}
