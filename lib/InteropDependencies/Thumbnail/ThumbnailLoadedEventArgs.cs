using System;

namespace InteropDependencies.Thumbnail
{
    public class ThumbnailLoadedEventArgs : EventArgs
    {
    }
}
