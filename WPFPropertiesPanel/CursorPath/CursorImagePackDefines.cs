namespace WPFPropertiesPanel.CursorPath
{
    /// <summary>
    /// Class to centralize any static strings used in working with cursor image packs in the Properties Panel
    /// </summary>
    public static class CursorImagePackDefines
    {
        /// <summary>
        /// The name of the Windows cursor image pack
        /// </summary>
        public const string WindowsCursorsPackName = "Windows"; 
        /// <summary>
        /// The name of the Mac cursor image pack
        /// </summary>
        public const string MacCursorsPackName = "Mac";

        /// <summary>
        /// The identifier for the Recorded cursor image pack for all systems. The Recorded pack is
        /// keyed by a fixed identifier string rather than a display name, unlike the other packs.
        /// </summary>
        public const string RecordedCursorsPackName = "2b7b6af1-7a1f-11e2-83d0-0017f200be7f";
        /// <summary>
        /// The name of the Custom cursor image pack
        /// </summary>
        public const string CustomCursorsPackName = "Custom";
    }
}
