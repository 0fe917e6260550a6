namespace WPFCommonFiles.DataTypes
{
    public enum MessageBoxContentImage
    {
        None,
        Information,
        Warning,
        Error
    }
}
