using Prism.Events;

namespace CamtasiaRecorder.Events
{
    /// <summary>
    /// Asks the camera preview to stop.
    /// </summary>
    public class StopCameraPreviewEvent : PubSubEvent
    {
    }
}
