/*
 * Keeps a native callback pointer and exposes a managed Action<int> that the constructor binds to
 * MgdCallback.
 */
using System;

namespace e
{
    internal partial class CallbackInterop
    {
        public unsafe CallbackInterop(std.si* callback)
        {
            this.Action = this.MgdCallback;
            this.m_callback = callback;
        }

        public Action<int> Action;
        private unsafe std.si* m_callback;
    }
}
