/*
 * Pairs a managed Action<int> entry point with a raw native std.callback pointer.
 */
using System;

namespace e
{
    partial class CallbackInterop
    {
        public Action<int> Action;

        unsafe std.callback* mCallback;

        public unsafe CallbackInterop(std.callback* callback)
        {
            Action = new Action<int>(MgdCallback);
            // Only the address is stored; the pointed-to callback is not copied.
            mCallback = callback;
        }
    };
};
