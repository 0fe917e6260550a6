using InteropDependencies.PropertiesPanel;

namespace WPFPropertiesPanel.ViewModel
{
    /// <summary>
    /// Contract for the audio section of the panel.
    /// </summary>
    public interface IAudioPropertiesViewModel
    {
        /// <summary>
        /// Refreshes audio values from the event data.
        /// </summary>
        void UpdateAudioProperties(AudioEventArgs args);

        /// <summary>
        /// Gets whether we can apply loudness normalization to any of our audio clips.
        /// </summary>
        bool CanApplyLoudnessNormalization { get; }
    }
}
