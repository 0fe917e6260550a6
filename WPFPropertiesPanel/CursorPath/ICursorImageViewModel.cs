/*
 * Represents one selectable cursor image, identified by the same pack name and cursor name pair
 * that the bitmap store uses as its key.
 */
using System.Windows.Media.Imaging;

namespace WPFPropertiesPanel.CursorPath
{
    public interface ICursorImageViewModel
    {
        BitmapSource ImageBitmap { get; }
        (string cursorImagePackName, string cursorName) ImageId { get; }
        bool IsSelected { get; set; }
    }
}
