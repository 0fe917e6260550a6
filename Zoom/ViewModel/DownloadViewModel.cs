/*
 * Holds one download entry for display. It wraps a DownloadInformationSet, which the constructor
 * rejects if null and GetDownloadInformationSet returns unchanged. Alongside it sit bindable
 * display text, file-number text and a progress value, each setter routing through the base
 * class's SetProperty.
 */
using System;
using Zoom.DataTypes;


namespace Zoom.ViewModel
{
    public class DownloadViewModel : WPFCommonViewModel.ViewModel.ViewModelBase
    {
        private readonly DownloadInformationSet _downloadingInformationSet;
        private string _displayText;
        private string _fileNumberText;
        private double _progress;

        public DownloadViewModel(DownloadInformationSet downloadingInformationSet)
        {
            _downloadingInformationSet = downloadingInformationSet ?? throw new System.ArgumentNullException(nameof(downloadingInformationSet));
        }

        public DownloadInformationSet GetDownloadInformationSet() => _downloadingInformationSet;

        public string DisplayText
        {
            get => _displayText;
            set => SetProperty(ref _displayText, value);
        }

        public string FileNumberText
        {
            get => _fileNumberText;
            set => SetProperty(ref _fileNumberText, value);
        }

        public double Progress
        {
            get => _progress;
            set => SetProperty(ref _progress, value);
        }
    }
}
