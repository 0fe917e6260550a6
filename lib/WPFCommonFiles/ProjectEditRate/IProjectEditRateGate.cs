/*
 * Announces edit rate changes through one event carrying the rate as a double.
 */
using System;

namespace WPFCommonFiles.ProjectEditRate
{
    public interface IProjectEditRateGate
    {
        event EventHandler<ProjectEditRateChangedEventArgs> ProjectEditRateChanged;
    }
}
