using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PluginCommon.Utils;
using WPFCommonViewModel.Command;
using WPFCommonViewModel.ViewModel;
using Zoom.Authentication;
using Zoom.DataTypes;
using Zoom.EventArgs;
using Zoom.ZoomAPI;
using static CommonManagedRes.PluginResources;

namespace Zoom.ViewModel
{
    /// <summary>
    /// State of the import dialog: sign-in, the meetings of the chosen search duration and the download of the
    /// selected meetings' recording files into the download folder.
    /// </summary>
    public class ZoomImportDialogViewModel : ViewModelBase
    {
        private readonly SummaryAPI _summaryAPI;
        private readonly RecordingsAPI _recordingsAPI;
        private readonly IDownloadAPI _downloadAPI;
        private readonly string _downloadFolder;
        private readonly List<string> _downloadedFiles = new List<string>();
        private CancellationTokenSource _searchCancellation = new CancellationTokenSource();
        private CancellationTokenSource _downloadCancellation = new CancellationTokenSource();
        private Task _searchTask = Task.CompletedTask;
        private bool _isSignedIn;
        private string _displayName;
        private SearchDuration _selectedSearchDuration = SearchDuration.OneMonth;
        private bool _isDownloading;
        private DownloadViewModel _download;
        private string _errorText;

        public ZoomImportDialogViewModel(IZoomAuthenticationManager zoomAuthenticationManager, IRequestHelper requestHelper, string downloadFolder)
        {
            _summaryAPI = new SummaryAPI(requestHelper, zoomAuthenticationManager);
            _recordingsAPI = new RecordingsAPI(zoomAuthenticationManager, requestHelper);
            _downloadAPI = new DownloadAPI(zoomAuthenticationManager);
            _downloadFolder = downloadFolder;
            SignInCommand = new RelayCommand(async () => await SignInAsync());
            DownloadCommand = new RelayCommand(async () => await DownloadAsync(), () => !IsDownloading);
            CancelCommand = new RelayCommand(() =>
            {
                _searchCancellation.Cancel();
                _downloadCancellation.Cancel();
            });
        }

        public event EventHandler DownloadCompleted;

        public RelayCommand SignInCommand { get; }

        public RelayCommand DownloadCommand { get; }

        public RelayCommand CancelCommand { get; }

        public bool IsSignedIn
        {
            get => _isSignedIn;
            private set => SetProperty(ref _isSignedIn, value);
        }

        public string DisplayName
        {
            get => _displayName;
            private set => SetProperty(ref _displayName, value);
        }

        public IEnumerable<SearchDuration> SearchDurations => Enum.GetValues(typeof(SearchDuration)).Cast<SearchDuration>();

        public SearchDuration SelectedSearchDuration
        {
            get => _selectedSearchDuration;
            set
            {
                if (SetProperty(ref _selectedSearchDuration, value) && IsSignedIn)
                    _ = SearchAsync();
            }
        }

        public ObservableCollection<MeetingViewModel> Meetings { get; } = new ObservableCollection<MeetingViewModel>();

        public bool IsDownloading
        {
            get => _isDownloading;
            private set
            {
                if (SetProperty(ref _isDownloading, value))
                    DownloadCommand.RaiseCanExecuteChanged();
            }
        }

        public DownloadViewModel Download
        {
            get => _download;
            private set => SetProperty(ref _download, value);
        }

        public string ErrorText
        {
            get => _errorText;
            private set => SetProperty(ref _errorText, value);
        }

        public IReadOnlyList<string> DownloadedFiles => _downloadedFiles;

        public async Task SignInAsync()
        {
            try
            {
                (DisplayName, _) = await _summaryAPI.GetUserInformationAsync();
                IsSignedIn = true;
                ErrorText = null;
            }
            catch (Exception ex)
            {
                ErrorText = ErrorGeneral + " " + ex.Message;
                return;
            }
            await SearchAsync();
        }

        /// <summary>
        /// Stops a running search and lists the meetings of the selected search duration, newest window first.
        /// </summary>
        private async Task SearchAsync()
        {
            _searchCancellation.Cancel();
            await _searchTask;
            _searchCancellation = new CancellationTokenSource();
            Meetings.Clear();
            _searchTask = SearchMeetingsAsync(_searchCancellation.Token);
            await _searchTask;
        }

        private async Task SearchMeetingsAsync(CancellationToken cancellationToken)
        {
            try
            {
                await _recordingsAPI.GetMeetingsAsync(SelectedSearchDuration, AddMeetings, cancellationToken);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                ErrorText = ErrorGeneral + " " + ex.Message;
            }
        }

        private void AddMeetings(List<MeetingWithRecordings> meetings)
        {
            foreach (MeetingWithRecordings meeting in meetings)
            {
                var meetingViewModel = new MeetingViewModel(meeting.Uuid, meeting.Id, meeting.Topic, meeting.StartTime.ToLocalTime());
                foreach (IGrouping<DateTime, Recording> session in meeting.Recordings.GroupBy(recording => recording.RecordingStart))
                {
                    var group = new RecordingsGroupViewModel(meeting.Uuid + "/" + session.Key.ToString("o"), session.Key.ToLocalTime());
                    foreach (Recording recording in session)
                    {
                        group.RecordingFiles.Add(new RecordingFileViewModel(recording.FileId, recording.FileSize, recording.FileType,
                            recording.FileExtension, recording.RecordingType, recording.RecordingStart.ToLocalTime(), recording.DownloadURL));
                    }
                    meetingViewModel.RecordingGroups.Add(group);
                }
                Meetings.Add(meetingViewModel);
            }
        }

        /// <summary>
        /// Downloads every recording file of the selected meetings, group by group, then raises DownloadCompleted.
        /// </summary>
        public async Task DownloadAsync()
        {
            var downloadInformationSet = new DownloadInformationSet();
            foreach (MeetingViewModel meeting in Meetings.Where(meeting => meeting.IsSelected))
                foreach (RecordingsGroupViewModel group in meeting.RecordingGroups)
                    foreach (RecordingFileViewModel file in group.RecordingFiles)
                        downloadInformationSet.Files.Add((group.GroupId, file.FileId, file.DownloadURL, GetFilePath(meeting, file)));

            IsDownloading = true;
            _downloadCancellation = new CancellationTokenSource();
            Download = new DownloadViewModel(downloadInformationSet);
            var files = Download.GetDownloadInformationSet().Files;
            int fileNumber = 0;
            foreach (var group in files.GroupBy(file => file.GroupId))
            {
                UpdateGroupDownloadStatus(new GroupDownloadStatusChangedEventArgs(group.Key, DownloadStatus.Downloading));
                bool allDownloaded = true;
                foreach (var file in group)
                {
                    Download.FileNumberText = string.Format(Zoom_IDS_DownloadFileNumber, ++fileNumber, files.Count);
                    Download.DisplayText = Path.GetFileName(file.FilePath);
                    Download.Progress = 0;
                    UpdateRecordingFileDownloadStatus(new RecordingFileDownloadStatusChangedEventArgs(file.FileId, DownloadStatus.Downloading));
                    try
                    {
                        await _downloadAPI.DownloadRecordingAsync(file.DownloadURL, file.FilePath, _downloadCancellation.Token, progress =>
                        {
                            Download.Progress = progress;
                            return true;
                        });
                        _downloadedFiles.Add(file.FilePath);
                        UpdateRecordingFileDownloadStatus(new RecordingFileDownloadStatusChangedEventArgs(file.FileId, DownloadStatus.Downloaded));
                    }
                    catch (Exception ex)
                    {
                        allDownloaded = false;
                        ErrorText = ErrorGeneral + " " + ex.Message;
                        UpdateRecordingFileDownloadStatus(new RecordingFileDownloadStatusChangedEventArgs(file.FileId, DownloadStatus.Failed));
                    }
                }
                UpdateGroupDownloadStatus(new GroupDownloadStatusChangedEventArgs(group.Key, allDownloaded ? DownloadStatus.Downloaded : DownloadStatus.Failed));
            }
            IsDownloading = false;
            DownloadCompleted?.Invoke(this, System.EventArgs.Empty);
        }

        private void UpdateRecordingFileDownloadStatus(RecordingFileDownloadStatusChangedEventArgs e)
        {
            foreach (MeetingViewModel meeting in Meetings)
                meeting.UpdateRecordingFileDownloadStatus(e);
        }

        private void UpdateGroupDownloadStatus(GroupDownloadStatusChangedEventArgs e)
        {
            foreach (MeetingViewModel meeting in Meetings)
                meeting.UpdateGroupDownloadStatus(e);
        }

        private string GetFilePath(MeetingViewModel meeting, RecordingFileViewModel file)
        {
            string name = $"{meeting.Topic} {file.RecordingStart:yyyy-MM-dd HH-mm} {file.DisplayName}.{file.FileExtension}";
            char[] invalid = Path.GetInvalidFileNameChars();
            return Path.Combine(_downloadFolder, new string(name.Select(c => invalid.Contains(c) ? '_' : c).ToArray()));
        }
    }
}
