using System;

namespace WPFRecorderInteropTypes.EventArg
{
    /// <summary>
    /// Peak volume of an audio source.
    /// </summary>
    public class VolumeUpdatedArgs : EventArgs
    {
        public int Volume { get; set; }
    }
}
