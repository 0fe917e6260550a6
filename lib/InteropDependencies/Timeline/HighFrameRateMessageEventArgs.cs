/*
 * Carries the prior and proposed editing rates and two choices: whether to adjust the rate and
 * whether to remember that choice.
 */
using System;

namespace InteropDependencies.Timeline
{
    public class HighFrameRateMessageEventArgs : EventArgs
    {
        public bool AdjustEditingRate { get; set; }

        public bool RememberSelection { get; set; }

        public int PriorEditingRate { get; set; }

        public int PotentialNewEditingRate { get; set; }
    }
}
