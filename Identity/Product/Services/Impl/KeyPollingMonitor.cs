using System;
using System.Collections.Generic;

namespace Identity.Product.Services.Impl
{
    /// <summary>
    /// Tracks one key fetch at a time and the actions to run if it finds no usable key.
    /// </summary>
    internal sealed class KeyPollingMonitor
    {
        private readonly List<Action> _denialActions = new List<Action>();

        public bool Active { get; set; }

        public void RegisterDenialAction(Action action)
        {
            if (action != null && !_denialActions.Contains(action))
                _denialActions.Add(action);
        }

        public void Denied()
        {
            var actions = _denialActions.ToArray();
            Reset();
            foreach (var action in actions)
                action();
        }

        public void Reset()
        {
            _denialActions.Clear();
            Active = false;
        }
    }
}
