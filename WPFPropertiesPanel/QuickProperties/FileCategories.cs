namespace WPFPropertiesPanel.QuickProperties
{
    /// <summary>
    /// Enumeration of the types of File Categories to consider for a PropertiesPanelAppliedQuickProperty.
    /// </summary>
    public enum FileCategories
    {
        /// <summary>
        /// Denotes visual properties (e.g. Public.Image or Public.Video). 
        /// </summary>
        Visual,

        /// <summary>
        /// Denotes audio properties (e.g. Public.Soundtrack or computer file with just audio such as .mp3 or .wav extensions). 
        /// </summary>
        Audio,
    }
}
