/*
 * Lists the MP4 video levels a caller can pick, plus an automatic choice.
 */
namespace ObsaDex.Luma
{
    public enum MP4VideoLevel
    {
        /// <summary>
        /// Numbered values match the digits in their names (MP4_VIDEO_LEVEL_31 is 31), but 1b is 16
        /// and Auto is 100.
        /// </summary>
        MP4_VIDEO_LEVEL_AUTO = 100,
        MP4_VIDEO_LEVEL_1 = 10,
        MP4_VIDEO_LEVEL_1b = 16,
        MP4_VIDEO_LEVEL_11 = 11,
        MP4_VIDEO_LEVEL_12 = 12,
        MP4_VIDEO_LEVEL_13 = 13,
        MP4_VIDEO_LEVEL_2 = 20,
        MP4_VIDEO_LEVEL_21 = 21,
        MP4_VIDEO_LEVEL_22 = 22,
        MP4_VIDEO_LEVEL_3 = 30,
        MP4_VIDEO_LEVEL_31 = 31,
        MP4_VIDEO_LEVEL_32 = 32,
        MP4_VIDEO_LEVEL_4 = 40,
        MP4_VIDEO_LEVEL_41 = 41,
        MP4_VIDEO_LEVEL_42 = 42,
        MP4_VIDEO_LEVEL_5 = 50,
        MP4_VIDEO_LEVEL_51 = 51
    }

}
