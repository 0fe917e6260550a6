/*
 * Bundles a file name, a project object id and a video flag, as returned by GetAudiateEditInfo.
 */
namespace InteropDependencies.AudiateIntegration
{
    public class AudiateEditInfo
    {
        public string FileName { get; set; }
        public ObjectId ObjectID { get; set; }
        public bool HasVideo { get; set; }
    }
}
