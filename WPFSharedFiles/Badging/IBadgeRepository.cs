/*
 * Reads and stores whether a badge, looked up by id, is visible.
 */
namespace WPFSharedFiles.Badging
{
    public interface IBadgeRepository
    {
        bool GetIsBadgeVisible(string? badgeId);
        void SetIsBadgeVisible(string? badgeId, bool isBadgeVisible);
    }
}
