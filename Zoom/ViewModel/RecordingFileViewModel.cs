/*
 * Bindable view model for a single recording file. The constructor sets its ID, size, file type,
 * extension, recording type, start time and download URL, and every setter goes through the base
 * SetProperty. Each new instance starts in the ReadyToDownload state. DisplayName is not stored
 * but computed on each read from RecordingType and FileType through RecordingFileNameHelper.
 */
using System;
using WPFCommonViewModel.ViewModel;
using Zoom.DataTypes;
using Zoom.Helpers;

namespace Zoom.ViewModel
{
    public class RecordingFileViewModel : ViewModelBase
    {
        private string _fileId;
        private long _fileSize;
        private FileType _fileType;
        private string _fileExtension;
        private RecordingType _recordingType;
        private DateTime _recordingStart;
        private string _downloadURL;
        private DownloadStatus _downloadStatus;

        /// <summary>
        /// Arguments are stored as given; none is checked for null.
        /// </summary>
        public RecordingFileViewModel(string fileId, long fileSize, FileType fileType, string fileExtension, RecordingType recordingType, DateTime recordingStart, string downloadURL) 
        {
            FileId = fileId;
            FileSize = fileSize;
            FileType = fileType;
            FileExtension = fileExtension;
            RecordingStart = recordingStart;
            RecordingType = recordingType;
            DownloadURL = downloadURL;
            // This is the starting state until a download-status update reaches this file.
            DownloadStatus = DownloadStatus.ReadyToDownload;
        }

        public string FileId
        {
            get => _fileId;
            set => SetProperty(ref _fileId, value);
        }

        public long FileSize
        {
            get => _fileSize;
            set => SetProperty(ref _fileSize, value);
        }

        public FileType FileType
        {
            get => _fileType;
            set => SetProperty(ref _fileType, value);
        }

        public string FileExtension
        {
            get => _fileExtension;
            set => SetProperty(ref _fileExtension, value);
        }

        public RecordingType RecordingType
        {
            get => _recordingType;
            set => SetProperty(ref _recordingType, value);
        }

        public DateTime RecordingStart
        {
            get => _recordingStart;
            set => SetProperty(ref _recordingStart, value);
        }
        
        public string DownloadURL
        {
            get => _downloadURL;
            set => SetProperty(ref _downloadURL, value);
        }
        /// <summary>
        /// Because it is computed, a change to RecordingType or FileType shows up in the name on
        /// the next read.
        /// </summary>
        public string DisplayName => RecordingFileNameHelper.GetRecordingFileName(RecordingType, FileType);

        public DownloadStatus DownloadStatus
        {
            get => _downloadStatus;
            set => SetProperty(ref _downloadStatus, value);
        }
    }
}
