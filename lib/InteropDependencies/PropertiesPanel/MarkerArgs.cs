/*
 * Identifies one selected marker by two object ids, a name and an identifier string.
 */
namespace InteropDependencies.PropertiesPanel
{
    public class MarkerArgs
    {
        public ObjectId MarkerId { get; set; }
        public ObjectId MediaId { get; set; }
        public string MarkerName { get; set; }
        public string MarkerIdentifier { get; set; }
    }
}
