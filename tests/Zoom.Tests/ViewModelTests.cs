/*
 * Exercises the Zoom import dialog's view models against the local web API set up by WebApi:
 * signing in, listing meetings for a search span, downloading a selected meeting and handling a
 * failed download. A third test builds a meeting by hand to check totals and how status updates
 * reach groups and files. Expected values follow the meetings WebApi seeds.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using PluginCommon.Utils;
using Xunit;
using Zoom.DataTypes;
using Zoom.EventArgs;
using Zoom.ViewModel;

namespace Zoom.Tests
{
    public class ViewModelTests
    {
        [Fact]
        public async Task ImportDialog_SignsInListsChosenDurationAndDownloadsSelectedMeeting()
        {
            // A page size of 2 splits the four seeded meetings over two pages, so the full listing
            // asserted below needs the view model to fetch every page.
            using var webApi = new WebApi(pageSize: 2);
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var viewModel = new ZoomImportDialogViewModel(webApi.NewAuthenticationManager(), new RequestHelper(), folder);
            bool completed = false;
            viewModel.DownloadCompleted += (sender, e) => completed = true;

            // Meeting D is seeded 70 days back, so the expected list of four assumes the
            // three-month span includes it; the span is set before sign-in, after which the list
            // is checked.
            viewModel.SelectedSearchDuration = SearchDuration.ThreeMonths;
            await viewModel.SignInAsync();

            Assert.True(viewModel.IsSignedIn);
            Assert.Equal("Jill Chill", viewModel.DisplayName);
            Assert.Equal(new[] { "A", "B", "C", "D" }, viewModel.Meetings.Select(meeting => meeting.UUID));

            // Index 2 is meeting C in the asserted A, B, C, D order; its two files start 30
            // minutes apart and are expected in two separate recording groups.
            MeetingViewModel meetingC = viewModel.Meetings[2];
            meetingC.IsSelected = true;
            await viewModel.DownloadAsync();

            // The folder is removed before the asserts so a failing assertion does not leave it
            // behind.
            Directory.Delete(folder, true);
            Assert.True(completed);
            Assert.Equal(2, meetingC.RecordingGroups.Count);
            Assert.All(meetingC.RecordingGroups, group => Assert.Equal(DownloadStatus.Downloaded, group.DownloadStatus));
            // Meeting A was not selected, so none of its files may leave ReadyToDownload.
            Assert.All(viewModel.Meetings[0].RecordingGroups.SelectMany(group => group.RecordingFiles), file => Assert.Equal(DownloadStatus.ReadyToDownload, file.DownloadStatus));
            Assert.Equal(2, viewModel.DownloadedFiles.Count);
            Assert.All(viewModel.DownloadedFiles, path => Assert.StartsWith(Path.Combine(folder, "Meeting C "), path));
            // The expected suffix comes from c2's seeded shared_screen_with_speaker_view recording
            // type and its MP4 file type and extension.
            Assert.EndsWith("Shared screen with speaker view (MP4).mp4", viewModel.DownloadedFiles[1]);
            Assert.Equal(("File 2 of 2", 100.0), (viewModel.Download.FileNumberText, viewModel.Download.Progress));
        }

        [Fact]
        public async Task ImportDialog_DownloadFailure_MarksFileAndGroupFailedAndGoesOn()
        {
            using var webApi = new WebApi();
            // The GUID folder is never created, so writing into its missing subfolder fails.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "missing");
            var viewModel = new ZoomImportDialogViewModel(webApi.NewAuthenticationManager(), new RequestHelper(), folder);
            await viewModel.SignInAsync();
            // Meeting A's two files share one start time, which the asserts below treat as a
            // single group.
            viewModel.Meetings[0].IsSelected = true;

            await viewModel.DownloadAsync();

            Assert.Equal(DownloadStatus.Failed, viewModel.Meetings[0].RecordingGroups[0].DownloadStatus);
            Assert.All(viewModel.Meetings[0].RecordingGroups[0].RecordingFiles, file => Assert.Equal(DownloadStatus.Failed, file.DownloadStatus));
            Assert.Empty(viewModel.DownloadedFiles);
            Assert.NotNull(viewModel.ErrorText);
            Assert.True(viewModel.DownloadCommand.CanExecute(null));
        }

        [Fact]
        public void Meeting_TotalsAndGroupStatus_UnknownGroupIgnored()
        {
            var meeting = new MeetingViewModel("uuid", 1, "Topic", DateTime.Now);
            var first = new RecordingsGroupViewModel("g1", DateTime.Now);
            var second = new RecordingsGroupViewModel("g2", DateTime.Now);
            first.RecordingFiles.Add(new RecordingFileViewModel("f1", 100, FileType.MP4, "mp4", RecordingType.GalleryView, DateTime.Now, "url"));
            first.RecordingFiles.Add(new RecordingFileViewModel("f2", 20, FileType.M4A, "m4a", RecordingType.AudioOnly, DateTime.Now, "url"));
            second.RecordingFiles.Add(new RecordingFileViewModel("f3", 3, FileType.CC, "vtt", RecordingType.ClosedCaption, DateTime.Now, "url"));
            meeting.RecordingGroups.Add(first);
            meeting.RecordingGroups.Add(second);

            // The first update names a group that does not exist and must change nothing; the
            // second marks g2 only, and its file f3 is expected to keep ReadyToDownload.
            meeting.UpdateGroupDownloadStatus(new GroupDownloadStatusChangedEventArgs("other", DownloadStatus.Failed));
            meeting.UpdateGroupDownloadStatus(new GroupDownloadStatusChangedEventArgs("g2", DownloadStatus.Downloaded));
            meeting.UpdateRecordingFileDownloadStatus(new RecordingFileDownloadStatusChangedEventArgs("f2", DownloadStatus.Downloading));

            // Totals span all groups: three files, and 100 + 20 + 3 = 123 bytes.
            Assert.Equal((3, 123L), (meeting.TotalNumFilesInAllRecordings(), meeting.TotalBytesInAllRecordings()));
            // A file moving to Downloading leaves its group's status alone, so first stays
            // ReadyToDownload.
            Assert.Equal((DownloadStatus.ReadyToDownload, DownloadStatus.Downloaded), (first.DownloadStatus, second.DownloadStatus));
            Assert.Equal(new[] { DownloadStatus.ReadyToDownload, DownloadStatus.Downloading, DownloadStatus.ReadyToDownload },
                meeting.RecordingGroups.SelectMany(group => group.RecordingFiles).Select(file => file.DownloadStatus).ToArray());
        }
    }
}
