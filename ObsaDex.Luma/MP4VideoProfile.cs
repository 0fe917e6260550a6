/*
 * Lists three MP4 video profiles; High takes value 3, not 2.
 */
namespace ObsaDex.Luma
{
    public enum MP4VideoProfile
    {
        MP4_VIDEO_PROFILE_BASELINE = 0,
        MP4_VIDEO_PROFILE_MAIN = 1,
        MP4_VIDEO_PROFILE_HIGH = 3,
    }

}
