/*
 * Tests RecordingsAPI.GetMeetingsAsync against the local WebApi fixture. Meetings are fetched in
 * date windows walking backwards. Each non-empty window reaches the callback as one list after its
 * pages are joined, and empty windows are skipped. Further tests pin the first day of a one-month
 * search, make a second concurrent call return at once, and stop between windows on cancellation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using PluginCommon.Utils;
using Xunit;
using Zoom.Authentication;
using Zoom.DataTypes;
using Zoom.Helpers;
using Zoom.ZoomAPI;

namespace Zoom.Tests
{
    public class RecordingsAPITests
    {
        [Fact]
        public async Task GetMeetings_OverThreeMonths_WalksWindowsBackwardsConcatenatingPagesAndSkippingEmptyWindows()
        {
            // A page size of 2 splits the first window's meetings A, B and C over two pages, which
            // must come back as one list.
            using var webApi = new WebApi(pageSize: 2);
            var recordingsAPI = new RecordingsAPI(webApi.NewAuthenticationManager(), new RequestHelper());
            var fetched = new List<List<MeetingWithRecordings>>();

            await recordingsAPI.GetMeetingsAsync(SearchDuration.ThreeMonths, fetched.Add, CancellationToken.None);

            Assert.Equal(new[] { "A,B,C", "D" }, fetched.Select(window => string.Join(",", window.Select(meeting => meeting.Uuid))));
            Recording recording = fetched[0][0].Recordings[0];
            // The first recording's fields must be parsed into the file id, size, MP4 type,
            // extension and recording type.
            Assert.Equal(("a1", 300000L, FileType.MP4, "mp4", RecordingType.SharedScreenWithSpeakerView),
                (recording.FileId, recording.FileSize, recording.FileType, recording.FileExtension, recording.RecordingType));
            Assert.EndsWith("/rec/download/a1", recording.DownloadURL);
        }

        [Fact]
        public async Task GetMeetings_OverAMonthOf31Days_ListsTheMeetingOnItsFirstDay()
        {
            // Moves today forward until one month back equals 31 days back, as when today is Aug 1
            // and both give Jul 1. The one-month period then spans 31 days.
            DateTime today = DateTime.UtcNow.Date;
            while (today.AddMonths(-1) != today.AddDays(-31))
                today = today.AddDays(1);
            // SearchDurationHelper.Today sets the date the search counts back from. It is static,
            // so finally resets it to null.
            SearchDurationHelper.Today = today;
            try
            {
                // Meeting D, 70 days before the web API's today, falls on the period's first day.
                using var webApi = new WebApi(today: today.AddDays(39));
                var recordingsAPI = new RecordingsAPI(webApi.NewAuthenticationManager(), new RequestHelper());
                var fetched = new List<List<MeetingWithRecordings>>();

                await recordingsAPI.GetMeetingsAsync(SearchDuration.OneMonth, fetched.Add, CancellationToken.None);

                // Exactly one window holding only meeting D shows that the period's first day is
                // included.
                Assert.Equal("D", fetched.Single().Single().Uuid);
            }
            finally
            {
                SearchDurationHelper.Today = null;
            }
        }

        [Fact]
        public async Task GetMeetings_SecondCallWhileRunning_ReturnsAtOnceWithoutFetching()
        {
            using var webApi = new WebApi();
            using var browser = new HttpClient();
            var signInHeld = new TaskCompletionSource<bool>();
            // Sign-in waits on signInHeld, so the first call is held inside authentication while
            // the second call is made.
            var manager = new ZoomAuthenticationManager(url => signInHeld.Task.ContinueWith(_ => browser.GetAsync(url)));
            var recordingsAPI = new RecordingsAPI(manager, new RequestHelper());
            var first = new List<List<MeetingWithRecordings>>();
            var second = new List<List<MeetingWithRecordings>>();

            Task running = recordingsAPI.GetMeetingsAsync(SearchDuration.OneWeek, first.Add, CancellationToken.None);
            Task again = recordingsAPI.GetMeetingsAsync(SearchDuration.OneWeek, second.Add, CancellationToken.None);
            signInHeld.SetResult(true);

            // The second call must already be complete and never call its callback, while the
            // first call delivers one window.
            Assert.True(again.IsCompleted);
            await running;
            Assert.Empty(second);
            Assert.Single(first);
        }

        [Fact]
        public async Task GetMeetings_Cancelled_StopsBeforeNextWindowAndCanRunAgain()
        {
            using var webApi = new WebApi();
            var recordingsAPI = new RecordingsAPI(webApi.NewAuthenticationManager(), new RequestHelper());
            var cancellation = new CancellationTokenSource();
            var fetched = new List<List<MeetingWithRecordings>>();

            // The callback cancels after the first window, so the run throws before fetching the
            // next one.
            await Assert.ThrowsAnyAsync<OperationCanceledException>(() => recordingsAPI.GetMeetingsAsync(SearchDuration.ThreeMonths, meetings =>
            {
                fetched.Add(meetings);
                cancellation.Cancel();
            }, cancellation.Token));

            Assert.Single(fetched);
            // A later run without cancellation still works and adds two more windows, making three
            // in total.
            await recordingsAPI.GetMeetingsAsync(SearchDuration.ThreeMonths, fetched.Add, CancellationToken.None);
            Assert.Equal(3, fetched.Count);
        }
    }
}
