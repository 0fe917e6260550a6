/*
 * Contract with a single call to refresh the user's profile.
 */
namespace WPFCommonFiles.Identity
{
    public interface IIdentityService
    {
        void RefreshUserProfile();
    }
}
