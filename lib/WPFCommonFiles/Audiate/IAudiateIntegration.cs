/*
 * Contract to edit a file, given its object id, or launch from linking.
 */
using InteropDependencies;

namespace WPFCommonFiles.Audiate
{
    public interface IAudiateIntegration
    {
        void EditInAudiate(string fileName, ObjectId objectId, bool hasVideo);
        void LaunchAudiateFromLinking();
    }
}
