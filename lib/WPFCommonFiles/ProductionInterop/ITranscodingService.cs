/*
 * Plays and stops transcoding, reporting progress and errors through events that carry a progress
 * value or an error code and message.
 */
using System;

namespace WPFCommonFiles.ProductionInterop
{
    public interface ITranscodingService
    {
        event EventHandler<TranscodingServiceProgressEventArgs> OnTranscodingServiceProgress;
        event EventHandler<TranscodingServiceErrorEventArgs> OnTranscodingServiceError;

        void Play();

        void StopPlayback();
    }
}
