namespace WPFCommonFiles.DataTypes
{
    public enum MediaTabType
    {
        MediaPath
    }
}
