namespace Zoom.DataTypes
{
    public enum SearchDuration
    {
        OneWeek,
        OneMonth,
        ThreeMonths,
        SixMonths,
        OneYear
    }
}
