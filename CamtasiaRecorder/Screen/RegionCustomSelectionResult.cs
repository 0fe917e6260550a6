namespace CamtasiaRecorder.Screen
{
    /// <summary>
    /// The screen region the user selected.
    /// </summary>
    public class RegionCustomSelectionResult
    {
    }
}
