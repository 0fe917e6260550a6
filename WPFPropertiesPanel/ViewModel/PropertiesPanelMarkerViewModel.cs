/*
 * A marker as the properties panel shows it: the ids of the marker and its media, its identifier,
 * and the editable name, thumbnail and focus flag. Only the name, thumbnail and focus flag raise
 * change notifications. Setting MarkerId, MediaId or MarkerIdentifier later is not announced to
 * bindings.
 */
using System.Windows.Media;
using InteropDependencies;
using InteropDependencies.PropertiesPanel;
using WPFCommonFiles.Interfaces;
using WPFCommonViewModel.ViewModel;

namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// A selected marker as the properties panel shows it.
    /// </summary>
    public class PropertiesPanelMarkerViewModel : ViewModelBase, IMarkerViewModel
    {
        public PropertiesPanelMarkerViewModel(IPropertiesPanel propertiesPanel, ObjectId markerId, ObjectId mediaId, string markerName, string markerIdentifier)
        {
            MarkerId = markerId;
            MediaId = mediaId;
            // Assigning MarkerName runs SetProperty, but no view is listening yet during
            // construction.
            MarkerName = markerName;
            MarkerIdentifier = markerIdentifier;
        }

        public ObjectId MarkerId { get; set; }
        public ObjectId MediaId { get; set; }
        public string MarkerIdentifier { get; set; }

        private string _markerName;
        public string MarkerName
        {
            get { return _markerName; }
            set { SetProperty(ref _markerName, value); }
        }

        private ImageSource _thumbnail;
        public ImageSource Thumbnail
        {
            get { return _thumbnail; }
            set { SetProperty(ref _thumbnail, value); }
        }

        private bool _isMarkerNameFocused;
        public bool IsMarkerNameFocused
        {
            get { return _isMarkerNameFocused; }
            set { SetProperty(ref _isMarkerNameFocused, value); }
        }
    }
}
