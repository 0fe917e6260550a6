using Prism.Events;

namespace CamtasiaRecorder.Events
{
    /// <summary>
    /// Asks the camera preview to start showing in its host window.
    /// </summary>
    public class ShowCameraPreviewEvent : PubSubEvent
    {
    }
}
