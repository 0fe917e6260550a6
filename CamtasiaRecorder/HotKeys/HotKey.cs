namespace CamtasiaRecorder.HotKeys
{
    /// <summary>
    /// A registered hotkey.
    /// </summary>
    public class HotKey
    {
    }
}
