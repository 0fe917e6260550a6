namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// Timeline length together with its value in minutes.
    /// </summary>
    public interface ITimelineLengthViewModel
    {
        /// <summary>
        /// Length of the timeline.
        /// </summary>
        long TimelineLength { get; set; }

        /// <summary>
        /// Timeline length formatted in minutes for timecode to display properly in the Properties Panel.
        /// </summary>
        int TimelineLengthMinutes { get; }
    }
}
