namespace WPFPropertiesPanel.QuickProperties
{
    /// <summary>
    /// Provides the display states for the Properties Panel Quick Property section, related to media (3 possible states with 3 icon versions each). 
    /// </summary>
    public enum QuickPropertyMediaViewStates
    {
        /// <summary>
        /// The user needs to import local media and is reflected by the left most icon of the set of three icons.
        /// </summary>
        ImportMedia,
        /// <summary>
        /// The user's media cannot be found and is reflected by the center icon of the set of three icons.
        /// </summary>
        MissingMedia,
        /// <summary>
        /// The user's media is loading and is reflected by the rightmost icon of the set of three icons.
        /// </summary>
        OnlineMedia,
    };
}
