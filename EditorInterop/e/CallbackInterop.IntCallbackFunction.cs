using System;
using System.Linq;

namespace e
{
    // This class is crictical to the operation of callbacks from .NET into MFC. The 
    // issue is memory management, with haphazard use the exe ends up crashing
    // on closure. By having its own object, as opposed to using the clr static or a
    // a member of CWrapperImpl, we can control life times.  
    partial class CallbackInterop
    {
        public Action<System.Int32> Action;
        unsafe std.IntCallbackFunction *m_callback;
        public unsafe CallbackInterop(std.IntCallbackFunction *callback)
        {
           // Action holds a delegate to this instance's method, so handing out Action keeps this
           // object reachable for as long as the delegate is held.
           Action = MgdCallback;
            m_callback = callback;
        }
        private unsafe void MgdCallback(System.Int32 handle)
        {
            std.IntCallbackFunction *callback = m_callback;
            // Forwarding happens only when both the callback pointer and its m_p are non-null;
            // otherwise the handle is dropped silently.
            if (callback != null && callback->m_p != null)
            {
                std.IntCallbackFunctionBase *m_cb = (std.IntCallbackFunctionBase *) callback;
                NativeCallbacks.InvokeCallbackFunction(m_cb, handle);
            }
        }
    }
}
