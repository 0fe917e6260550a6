using System;
using WPFRecorderInteropTypes.DataTypes;

namespace WPFRecorderInteropTypes.EventArg
{
    /// <summary>
    /// An error reported by one of the native SDKs; ErrorCode is that SDK's own error value.
    /// </summary>
    public class SDKErrorEventArgs : EventArgs
    {
        public SDKType SDK { get; set; }
        public int ErrorCode { get; set; }
    }
}
