using CamtasiaGeneration.Analytics;

namespace WPFRecorderInteropTypes
{
    /// <summary>
    /// Hands recorder analytics events to the native analytics service.
    /// </summary>
    public interface IRecorderAnalyticsGate
    {
        void Track(AnalyticsCategoryTypes category, AnalyticsEventTypes eventType);
    }
}
