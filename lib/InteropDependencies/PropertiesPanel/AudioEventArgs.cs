/*
 * Carries the audio state of the selection. MixToMonoApplied and ShouldApplyLoudnessNormalization
 * are nullable, giving a third state, and each is paired with a flag saying whether that setting
 * is available.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class AudioEventArgs : EventArgs
    {
        public bool? MixToMonoApplied { get; set; }
        public bool CanMixToMono { get; set; }
        public double Gain { get; set; }
        public bool? ShouldApplyLoudnessNormalization { get; set; }
        public bool IsLoudnessNormalizable { get; set; }
        public bool SingleSelectedMediaHasAudiateMetadata { get; set; }
        public bool SingleSelectedMediaHasAudiateNewMetadata { get; set; }
    }
}
