/*
 * Raises one event, with no payload, when the application of loudness normalization changes.
 */
using System;

namespace InteropDependencies.LoudnessNormalization
{
    public interface ILoudnessNormalizationGate
    {
        event EventHandler ApplyLoudnessNormalizationChangedEvent;
    }
}
