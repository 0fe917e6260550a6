namespace WPFRecorderInteropTypes.DataTypes
{
    /// <summary>
    /// The native SDK an error comes from.
    /// </summary>
    public enum SDKType
    {
        RECORDER,
        WEBCAM,
        TREC
    }
}
