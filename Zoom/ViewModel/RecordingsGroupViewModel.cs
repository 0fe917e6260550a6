using System;
using System.Collections.ObjectModel;
using System.Linq;
using WPFCommonViewModel.ViewModel;
using Zoom.DataTypes;
using Zoom.EventArgs;

namespace Zoom.ViewModel
{
    /// <summary>
    /// The files of one recording session of a meeting, which share their start time.
    /// </summary>
    public class RecordingsGroupViewModel : ViewModelBase
    {
        private DownloadStatus _downloadStatus;

        public RecordingsGroupViewModel(string groupId, DateTime recordingStart)
        {
            GroupId = groupId;
            RecordingStart = recordingStart;
        }

        public string GroupId { get; }

        public DateTime RecordingStart { get; }

        public ObservableCollection<RecordingFileViewModel> RecordingFiles { get; } = new ObservableCollection<RecordingFileViewModel>();

        public DownloadStatus DownloadStatus
        {
            get => _downloadStatus;
            set => SetProperty(ref _downloadStatus, value);
        }

        public void UpdateRecordingFileDownloadStatus(RecordingFileDownloadStatusChangedEventArgs e)
        {
            var file = RecordingFiles.FirstOrDefault(recordingFile => recordingFile.FileId == e.FileId);
            if (file != null)
                file.DownloadStatus = e.DownloadStatus;
        }
    }
}
