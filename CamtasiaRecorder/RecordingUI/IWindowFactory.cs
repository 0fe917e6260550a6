/*
 * Creates a window of whichever Window-derived type the caller chooses.
 */
using System.Windows;

namespace CamtasiaRecorder.RecordingUI
{
    public interface IWindowFactory
    {
        T Create<T>() where T : Window;
    }
}
