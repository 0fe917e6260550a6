/*
 * Applies a badge to a host control and can be disposed.
 */
using System;

namespace WPFSharedFiles.Badging
{
    public interface IBadgeContentAdapter : IDisposable
    {
        void Adapt(object badgeHostControl, Badge badge);
    }
}
