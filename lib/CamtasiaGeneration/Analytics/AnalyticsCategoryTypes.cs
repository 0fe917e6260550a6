namespace CamtasiaGeneration.Analytics
{
    /// <summary>
    /// Categories of analytics events.
    /// </summary>
    public enum AnalyticsCategoryTypes
    {
        CamtasiaRecorderEvent
    }
}
