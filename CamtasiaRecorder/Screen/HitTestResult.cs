/*
 * Mirrors the Win32 WM_NCHITTEST result codes, which tell which part of a window a point falls on.
 */
namespace CamtasiaRecorder.Screen
{
    public enum HitTestResult
    {
        ERROR = -2,
        TRANSPARENT = -1,
        NOWHERE = 0,
        CLIENT = 1,
        CAPTION = 2,
        SYSMENU = 3,
        GROWBOX = 4,
        /// <summary>
        /// An alias shares the number of the member it names, so SIZE and GROWBOX both equal 4 and
        /// are indistinguishable once cast.
        /// </summary>
        SIZE = GROWBOX, // 4
        MENU = 5,
        HSCROLL = 6,
        VSCROLL = 7,
        MINBUTTON = 8,
        REDUCE = MINBUTTON, // 8
        MAXBUTTON = 9,
        ZOOM = MAXBUTTON, // 9
        LEFT = 10, // hit test codes in range 10..17
        SIZEFIRST = LEFT, // 10
        RIGHT = 11,
        TOP = 12,
        TOPLEFT = 13,
        TOPRIGHT = 14,
        BOTTOM = 15,
        BOTTOMLEFT = 16,
        BOTTOMRIGHT = 17,
        SIZELAST = BOTTOMRIGHT, // 17
        BORDER = 18,
        OBJECT = 19,
        CLOSE = 20,
        HELP = 21
    }
}
