/*
 * Name and note of placeholder media, and whether several are selected.
 */
namespace WPFPropertiesPanel.PlaceholderMedia
{
    public interface IPlaceholderMediaPropertiesViewModel
    {
        bool MultipleSelected { get; set; }
        string Name { get; set; }
        string Note { get; set; }
    }
}
