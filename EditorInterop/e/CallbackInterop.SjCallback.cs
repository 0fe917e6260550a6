/*
 * Pairs a native callback pointer with a managed int-taking delegate bound to MgdCallback.
 */
using System;

namespace e {
    internal partial class CallbackInterop {
        public Action<int> Action;
        private unsafe std.sj* m_callback;

        public unsafe CallbackInterop(std.sj* callback) {
            // Stores a delegate to this instance's MgdCallback in Action.
            Action = MgdCallback;
            m_callback = callback;
        }
    }
}
