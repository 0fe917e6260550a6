/*
 * Tab values that IPropertiesPanelViewChanger.ChangeMediaView takes.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum MediaTabType
    {
        MEDIA_TAB_TEXT,
        MediaPath
    }
}
