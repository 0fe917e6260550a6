/*
 * Immutable progress event data holding one integer, set once in the constructor.
 */
using System;

namespace WPFCommonFiles.ProductionInterop
{
    public class TranscodingServiceProgressEventArgs : EventArgs
    {
        public TranscodingServiceProgressEventArgs(int progress)
        {
            Progress = progress;
        }

        public int Progress { get; }
    }
}
