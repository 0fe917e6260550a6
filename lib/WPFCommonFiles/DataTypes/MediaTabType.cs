namespace WPFCommonFiles.DataTypes
{
    public enum MediaTabType
    {
        MEDIA,
        MediaPath
    }
}
