/*
 * Keeps an unmanaged pointer and exposes a managed Action<int> delegate bound to MgdCallback.
 */
using System;

namespace e
{
    partial class CallbackInterop
    {
        public unsafe CallbackInterop(std.sg* callback)
        {
            Action = MgdCallback;
            m_callback = callback;
        }
        public Action<int> Action;
        private unsafe std.sg* m_callback;
    }
}
