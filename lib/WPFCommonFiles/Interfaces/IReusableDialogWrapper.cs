/*
 * Shows a modal message with one of the MessageBoxContentImage images.
 */
using WPFCommonFiles.DataTypes;

namespace WPFCommonFiles.Interfaces
{
    public interface IReusableDialogWrapper
    {
        void ShowModal(string message, MessageBoxContentImage image);
    }
}
