namespace WPFCommonFiles.DataTypes
{
    public enum MediaTabType
    {
        MEDIA,
        MEDIA_TAB_TEXT,
        MediaPath
    }
}
