/*
 * Changes or turns off media path edit mode; CanChangeEditMode checks first.
 */
namespace WPFCommonFiles.MediaPath
{
    public interface IMediaPathEditCoordinator
    {
        void ChangeEditMode();
        bool CanChangeEditMode();
        void TurnOffEditMode();
    }
}
