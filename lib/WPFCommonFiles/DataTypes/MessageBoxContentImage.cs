/*
 * Image for IReusableDialogWrapper.ShowModal; Warning is the only value.
 */
namespace WPFCommonFiles.DataTypes
{
    public enum MessageBoxContentImage
    {
        Warning
    }
}
