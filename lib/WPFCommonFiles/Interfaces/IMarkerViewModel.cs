using System.Windows.Media;
using InteropDependencies;

namespace WPFCommonFiles.Interfaces
{
    /// <summary>
    /// A marker of the selection as the properties panel shows it.
    /// </summary>
    public interface IMarkerViewModel
    {
        ObjectId MarkerId { get; set; }
        ObjectId MediaId { get; set; }
        string MarkerName { get; set; }
        string MarkerIdentifier { get; set; }
        ImageSource Thumbnail { get; set; }
        bool IsMarkerNameFocused { get; set; }
    }
}
