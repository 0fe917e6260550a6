/*
 * Carries a loaded thumbnail image together with its file path, its object id and a request source
 * string.
 */
using System;
using System.Windows.Media.Imaging;

namespace InteropDependencies.Thumbnail
{
    public class ThumbnailLoadedEventArgs : EventArgs
    {
        public string FilePath { get; set; }
        public ObjectId Id { get; set; }
        public string RequestSource { get; set; }
        public BitmapSource Thumbnail { get; set; }
    }
}
