namespace WPFRecorderInteropTypes.DataTypes
{
    /// <summary>
    /// Which screen capture path the recorder uses.
    /// </summary>
    public enum ScreenEncoderMode
    {
        AUTO_SWITCH_RECORDER,
        FORCE_USE_DIRECTX_RECORDER
    }
}
