/*
 * Exposes the current temp trec file and folder, and creates or deletes them.
 */
namespace CamtasiaRecorder.FileManager
{
    public interface ITempTrecFile
    {
        string CurrentTempTrecFile { get; }

        string CurrentTempTrecFolder { get; }

        void CreateTempTrecFile();
        void DeleteTempFolder();
    }
}
