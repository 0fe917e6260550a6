/*
 * Holds an effect's ease-in and ease-out durations in seconds, whether easing applies at all, and
 * whether each duration can be reverted.
 */
namespace InteropDependencies.Effects
{
    public class EffectEasingData
    {
        public bool IsEasingSupported { get; set; }
        public double EaseInSeconds { get; set; }
        public double EaseOutSeconds { get; set; }
        public bool IsEaseInRevertible { get; set; }
        public bool IsEaseOutRevertible { get; set; }
    }
}
