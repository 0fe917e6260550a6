/*
 * Immutable error event data: a numeric code and a message, both set only through the constructor.
 */
using System;

namespace WPFCommonFiles.ProductionInterop
{
    public class TranscodingServiceErrorEventArgs : EventArgs
    {
        public TranscodingServiceErrorEventArgs(int errorCode, string message)
        {
            ErrorCode = errorCode;
            Message = message;
        }

        public int ErrorCode { get; }

        public string Message { get; }
    }
}
