/*
 * Declares post-recording steps: saving from source to destination, deleting the temporary
 * recording, launching the editor.
 */
namespace CamtasiaRecorder.FileManager
{
    public interface IPostRecordingHandler
    {
        void SaveRecording(string source, string destination);
        void DeleteTemporaryRecording();
        void LaunchEdtior(string destination);
    }
}
