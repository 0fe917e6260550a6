/*
 * Exception type with no added members, thrown by the crash-testing menu so deliberate crashes
 * have a type of their own. It supplies the four usual exception constructors, including the
 * serialization one that goes with [Serializable].
 */
using System;
using System.Runtime.Serialization;

namespace WPFSharedFiles.CrashReporting
{
    [Serializable]
    public class IntentionalManagedException : Exception
    {
        public IntentionalManagedException() : base()
        {
        }

        public IntentionalManagedException(string message) : base(message)
        {
        }

        public IntentionalManagedException(string message, Exception innerException) : base(message, innerException)
        {
        }

        protected IntentionalManagedException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {
        }
    }
}
