// Stand-in for the native crash handler's wide string (std::wstring), as the crash-handler gate (003) hands it across.
using System;
using System.Runtime.InteropServices;

namespace std
{
    public struct NativeString
    {
        private IntPtr _chars;

        public void Assign(string value)
        {
            Free();
            if (value != null)
                _chars = Marshal.StringToHGlobalUni(value);
        }

        internal void Free()
        {
            if (_chars != IntPtr.Zero)
                Marshal.FreeHGlobal(_chars);
            _chars = IntPtr.Zero;
        }

        public override string ToString()
        {
            return _chars == IntPtr.Zero ? string.Empty : Marshal.PtrToStringUni(_chars);
        }
    }
}
