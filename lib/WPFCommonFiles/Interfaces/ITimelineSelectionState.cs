namespace WPFCommonFiles.Interfaces
{
    /// <summary>
    /// What is selected on the editor's timeline.
    /// </summary>
    public interface ITimelineSelectionState
    {
    }
}
