/*
 * Represents one meeting in a list: its UUID, numeric ID, topic, local recording time and a
 * selection flag. It also holds an observable collection of recording groups, which starts empty
 * and is filled through RecordingGroups. File count, byte total and the summary text are
 * recomputed from the groups on every read. Download-status events are routed down to the groups:
 * a file status change is handed to every group, while a group status change goes only to the
 * group whose GroupId matches.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using WPFCommonControls.Converters;
using WPFCommonViewModel.ViewModel;
using Zoom.EventArgs;
using static CommonManagedRes.PluginResources;

namespace Zoom.ViewModel
{
    public class MeetingViewModel : ViewModelBase
    {
        private string _uuid;
        private long _id;
        private string _topic;
        private DateTime _localRecordingTime;
        private bool _isSelected;
        private ObservableCollection<RecordingsGroupViewModel> _recordingGroups;

        public MeetingViewModel(string uuid, long id, string topic, DateTime localRecordingTime)
        {
            _uuid = uuid;
            _id = id;
            _topic = topic;
            _localRecordingTime = localRecordingTime;
            _recordingGroups = new ObservableCollection<RecordingsGroupViewModel>();
        }

        public string UUID => _uuid;

        public long ID 
        { 
            get => _id; 
            private set => SetProperty(ref _id, value); 
        }

        public string Topic
        { 
            get => _topic; 
            private set => SetProperty(ref _topic, value); 
        }

        public DateTime RecordingTime 
        { 
            get => _localRecordingTime; 
            private set => SetProperty(ref _localRecordingTime, value); 
        }
        
        public bool IsSelected 
        { 
            get => _isSelected; 
            set => SetProperty(ref _isSelected, value); 
        }

        public string FilesSummary
        {
            get
            {
                var byteFormattingConverter = new ByteFormattingConverter();
                long bytesInAllRecordings = TotalBytesInAllRecordings();
                // The byte converter turns the total into readable text using the current culture.
                // That text and the file count then fill the localized Zoom_IDS_FileSummary
                // format.
                string bytesInAllRecordingsFormatted = (string)byteFormattingConverter.Convert(bytesInAllRecordings, null, null, System.Globalization.CultureInfo.CurrentCulture);
                return string.Format(
                    Zoom_IDS_FileSummary,
                    TotalNumFilesInAllRecordings(),
                    bytesInAllRecordingsFormatted);
            }
        }

        /// <summary>
        /// Adds up the file counts of all groups, so groups holding 2 and 3 files give 5, and no
        /// groups give 0.
        /// </summary>
        public int TotalNumFilesInAllRecordings() => _recordingGroups.Sum(group => group.RecordingFiles.Count);

        public long TotalBytesInAllRecordings() => _recordingGroups.SelectMany(group => group.RecordingFiles).Sum(recording => recording.FileSize);

        public void UpdateRecordingFileDownloadStatus(RecordingFileDownloadStatusChangedEventArgs e)
        {
            // Every group is handed the event, because the group that owns the file is not looked
            // up here.
            foreach (RecordingsGroupViewModel group in _recordingGroups)
            {
                group.UpdateRecordingFileDownloadStatus(e);
            }
        }

        public void UpdateGroupDownloadStatus(GroupDownloadStatusChangedEventArgs e)
        {
            var group = _recordingGroups.FirstOrDefault(recordingGroup => recordingGroup.GroupId == e.GroupId);
            
            // An event whose GroupId matches no group in this meeting is ignored.
            if (group == null)
                return;
            
            group.DownloadStatus = e.DownloadStatus;
        }

        /// <summary>
        /// This is the same collection instance the summary methods read, so groups added through
        /// it are counted on the next read.
        /// </summary>
        public ObservableCollection<RecordingsGroupViewModel> RecordingGroups => _recordingGroups;
    }
}
