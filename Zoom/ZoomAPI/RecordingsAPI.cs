/*
 * Retrieves the signed-in user's cloud recordings for a chosen search period and converts them
 * into MeetingWithRecordings objects. GetMeetingsAsync splits the period into windows reaching 30
 * days back from their end date, walked newest to oldest. Each window is fetched page by page
 * through GetAllMeetingsBetweenDatesAsync, whose single-page calls build the URL from Endpoints,
 * attach a fresh Bearer token and deserialize the JSON. Results reach the caller window by window
 * through the callback, not as a return value. An instance flag stops a second retrieval from
 * starting while one is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PluginCommon.Utils;
using Zoom.Authentication;
using Zoom.DataTypes;
using Zoom.Helpers;

namespace Zoom.ZoomAPI
{
    public class RecordingsAPI
    {
        private readonly IZoomAuthenticationManager _zoomAuthenticationManager;
        private readonly IRequestHelper _requestHelper;
        private bool _retrievalInProgress;

        public RecordingsAPI(IZoomAuthenticationManager zoomAuthenticationManager, IRequestHelper requestHelper)
        {
            _zoomAuthenticationManager = zoomAuthenticationManager ?? throw new ArgumentNullException(nameof(zoomAuthenticationManager));
            _requestHelper = requestHelper ?? throw new ArgumentNullException(nameof(requestHelper));
        }

        public async Task GetMeetingsAsync(SearchDuration searchDuration, Action<List<MeetingWithRecordings>> onMeetingsFetched, CancellationToken cancellationToken)
        {
            // A call made while another retrieval is running returns at once; it fetches nothing
            // and never calls the callback.
            if (_retrievalInProgress)
                return;
            try
            {
                _retrievalInProgress = true;
                var (startDate, endDate) = SearchDurationHelper.GetDateRangeFromSelectedSearchDuration(searchDuration);
                // Declared outside the loop because the loop's step expression reads it.
                DateTime rangeStartDate;
                // Windows move backwards without overlapping, each new one ending the day before
                // the previous one started. E.g. start day 0 and end day 70 give windows 40–70,
                // 9–39 and 0–8, and the loop stops when the end reaches -1.
                for (DateTime rangeEndDate = endDate; rangeEndDate >= startDate; rangeEndDate = rangeStartDate.AddDays(-1))
                {
                    // Checked once per window, so cancellation only takes effect between windows
                    // and surfaces as an OperationCanceledException.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        _retrievalInProgress = false;
                        cancellationToken.ThrowIfCancellationRequested();
                    }

                    rangeStartDate = rangeEndDate.AddDays(-30);
                    // The oldest window is clipped so no request reaches before the start of the
                    // search period.
                    if (rangeStartDate < startDate)
                        rangeStartDate = startDate;

                    List<MeetingWithRecordings> meetingsForRange = await GetAllMeetingsBetweenDatesAsync(rangeStartDate, rangeEndDate);

                    // Empty windows are skipped, so the callback only ever receives non-empty
                    // lists.
                    if (meetingsForRange.Any())
                    {
                        onMeetingsFetched(meetingsForRange);
                    }
                }
            }
            finally
            {
                // Clears the flag after success, cancellation or any exception, so later calls can
                // run.
                _retrievalInProgress = false;
            }
        }

        private async Task<List<MeetingWithRecordings>> GetAllMeetingsBetweenDatesAsync(DateTime startDate, DateTime endDate)
        {
            var result = new List<MeetingWithRecordings>();

            // Starting empty means the first request carries no next_page_token. The loop ends as
            // soon as a page returns an empty token.
            string nextPageToken = string.Empty;
            do
            {
                var (newNextPageToken, meetingsWithRecordings) = await GetMeetingsBetweenDatesAsync(startDate, endDate, nextPageToken);

                nextPageToken = newNextPageToken;

                result.AddRange(meetingsWithRecordings);
            }
            while (!string.IsNullOrEmpty(nextPageToken));

            return result;
        }

        private async Task<(string nextPageToken, List<MeetingWithRecordings> meetingsWithRecordings)> GetMeetingsBetweenDatesAsync(DateTime startDate, DateTime endDate, string nextPageToken)
        {
            (string nextPageToken, List<MeetingWithRecordings> meetingsWithRecordings) result = (string.Empty, new List<MeetingWithRecordings>());

            // Only the date part of each bound is sent.
            string from = startDate.ToString("yyyy-MM-dd");
            string to = endDate.ToString("yyyy-MM-dd");

            string url = Endpoints.UserRecordingUrl(from, to, nextPageToken);
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            string accessToken = await _zoomAuthenticationManager.GetAccessTokenAsync();
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);

            HttpResponseMessage httpResponse = await _requestHelper.GetHttpClient().SendAsync(request);
            string rawResponse = await httpResponse.Content.ReadAsStringAsync();

            ZoomMeetingsResponse response = JsonConvert.DeserializeObject<ZoomMeetingsResponse>(rawResponse);

            // A null result or a missing meetings list gives an empty page with an empty token,
            // which also ends the paging loop.
            if (response == null || response.Meetings == null)
                return result;

            foreach (Meeting meeting in response.Meetings)
            {
                MeetingWithRecordings meetingWithRecordings = new MeetingWithRecordings()
                {
                    Topic = meeting.Topic,
                    Uuid = meeting.Uuid,
                    Id = meeting.Id,
                    StartTime = meeting.StartTime,
                    Recordings = new List<Recording>()
                };

                foreach (RecordingFile recordingFile in meeting.RecordingFiles)
                {
                    meetingWithRecordings.Recordings.Add(
                        new Recording()
                        {
                            FileId = recordingFile.Id,
                            FileSize = recordingFile.FileSize ?? 0,
                            RecordingStart = recordingFile.RecordingStart,
                            RecordingEnd = recordingFile.RecordingEnd ?? default(DateTime),
                            RecordingType = recordingFile.RecordingType,
                            FileExtension = recordingFile.FileExtension.ToLower(),
                            FileType = recordingFile.FileType,
                            DownloadURL = recordingFile.DownloadUrl
                        });
                }

                result.meetingsWithRecordings.Add(meetingWithRecordings);
            }

            // A null token is turned into an empty string, so the paging loop's end test sees one
            // form.
            result.nextPageToken = string.IsNullOrEmpty(response.NextPageToken) ? string.Empty : response.NextPageToken;

            return result;
        }
    }
}
