/*
 * Stores a native std.si pointer and exposes MgdCallback as a public Action<int> delegate.
 */
using System;

namespace e
{
    partial class CallbackInterop
    {
        public Action<int> Action;

        unsafe std.si* m_callback;

        public unsafe CallbackInterop(std.si* callback)
        {
            Action = MgdCallback;
            m_callback = callback;
        }
    }
}
