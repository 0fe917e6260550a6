/*
 * Steps of a collection run: workspace, collect, zip, send, clean up.
 */
namespace SupportTool.Main
{
    interface IManager
    {
        void CreateTempWorkspace();

        void CollectFiles();

        void ZipWorkspace();

        SendResult SendFiles(ISender sender);

        void CleanUp();
    }
}
