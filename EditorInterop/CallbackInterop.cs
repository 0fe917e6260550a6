/*
 * Pairs a stored native callback pointer with a managed Action<int> that calls this instance's
 * MgdCallback.
 */
using System;   

namespace EditorInterop
{
    internal partial class CallbackInterop
    {
        public Action<int> Action;

        private unsafe std.sj* m_callback;

        public unsafe CallbackInterop(std.sj* callback)
        {
            Action = new Action<int>(MgdCallback);
            m_callback = callback;
        }
    }
}
