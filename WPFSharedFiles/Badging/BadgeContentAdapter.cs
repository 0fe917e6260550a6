/*
 * Base for adapters that attach a Badge to one kind of host control. Adapt checks the host's
 * runtime type against T and hands the typed control to the subclass, throwing
 * InvalidOperationException on a mismatch. Dispose follows the standard pattern and leaves the
 * cleanup to the subclass's Dispose(bool).
 */
using System;
using System.Windows;
using NeverTranslateNS;

namespace WPFSharedFiles.Badging
{

    public abstract class BadgeContentAdapter<T> : IBadgeContentAdapter, IDisposable
    {
        protected abstract void OnAdaptContent(T badgeHostControl, Badge badge);
        protected abstract void Dispose(bool disposing);

        public void Adapt(object badgeHostControl, Badge badge)
        {
            if (badgeHostControl is T typedHostControl)
            {
                OnAdaptContent(typedHostControl, badge);
            }
            else
            {
                throw new System.InvalidOperationException(
                    ("Expected content type " + typeof(T).Name + " but got " + badgeHostControl.GetType().Name)
                    .NeverTranslate());
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    
}
