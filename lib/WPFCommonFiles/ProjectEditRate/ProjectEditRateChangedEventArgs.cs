/*
 * Event data with a settable edit rate, a double that may be fractional.
 */
using System;

namespace WPFCommonFiles.ProjectEditRate
{
    public class ProjectEditRateChangedEventArgs : EventArgs
    {
        public double EditRate { get; set; }
    }
}
