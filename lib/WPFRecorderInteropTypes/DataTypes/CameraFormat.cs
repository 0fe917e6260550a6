namespace WPFRecorderInteropTypes.DataTypes
{
    /// <summary>
    /// A capture format of a camera.
    /// </summary>
    public class CameraFormat
    {
    }
}
