/*
 * Reference-counts named states: each AddState raises a state's count, each EndState lowers it,
 * and the event fires when the last count is gone. For example, adding A twice and ending it once
 * leaves A at 1 with no event, and ending it again removes A and fires.
 */
using System;
using System.Collections.Generic;

namespace Identity.Product.Services.Impl
{
    /// <summary>
    /// Counts the open steps of the trial welcome; OnStatesCompleted fires when the last one ends.
    /// </summary>
    internal sealed class TrialWelcomeTracker
    {
        private readonly Dictionary<string, int> _states = new Dictionary<string, int>();

        public event EventHandler OnStatesCompleted;

        public void AddState(string state)
        {
            // A missing key leaves count at 0, so the first add stores 1.
            _states.TryGetValue(state, out var count);
            _states[state] = count + 1;
        }

        public void EndState(string state)
        {
            // Ending an unknown state does nothing and raises no event.
            if (!_states.TryGetValue(state, out var count))
                return;
            if (count > 1)
                _states[state] = count - 1;
            else
                _states.Remove(state);
            if (_states.Count == 0)
                OnStatesCompleted?.Invoke(this, EventArgs.Empty);
        }
    }
}
