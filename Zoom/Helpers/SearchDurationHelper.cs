using System;
using Zoom.DataTypes;

namespace Zoom.Helpers
{
    public static class SearchDurationHelper
    {
        internal static DateTime? Today;

        /// <summary>
        /// The range ends today (UTC, as the web API's from and to dates are) and reaches back by the chosen duration.
        /// </summary>
        public static (DateTime startDate, DateTime endDate) GetDateRangeFromSelectedSearchDuration(SearchDuration searchDuration)
        {
            DateTime endDate = Today ?? DateTime.UtcNow.Date;
            DateTime startDate = searchDuration switch
            {
                SearchDuration.OneWeek => endDate.AddDays(-7),
                SearchDuration.OneMonth => endDate.AddMonths(-1),
                SearchDuration.ThreeMonths => endDate.AddMonths(-3),
                SearchDuration.SixMonths => endDate.AddMonths(-6),
                _ => endDate.AddYears(-1)
            };
            return (startDate, endDate);
        }
    }
}
