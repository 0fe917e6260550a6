/*
 * Stores cursor bitmaps keyed by the pair of image pack name and cursor name. GetAllImages returns
 * each cursor name paired with its bitmap for one pack.
 */
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace WPFPropertiesPanel.CursorPath
{
    public interface ICursorBitmapImages
    {
        void RemoveCursor(string cursorImagePackName, string cursorName);
        void AddCursor(string cursorImagePackName, string cursorName, BitmapSource bitmap);
        BitmapSource GetCursorBitmap(string cursorImagePackName, string cursorName);
        IList<(string, BitmapSource)> GetAllImages(string cursorImagePackName);
        void RefreshCustomAndRecordedCursors();
    }
}
