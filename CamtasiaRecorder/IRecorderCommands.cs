/*
 * Declares the shared Prism composite commands for recording state, webcam, audio, output path,
 * frame rate, format and markers, so several handlers can register under one command.
 */
using Prism.Commands;

namespace CamtasiaRecorder
{
    public interface IRecorderCommands
    {
        /// <summary>
        /// A Prism CompositeCommand runs every registered child command and, by default, reports
        /// CanExecute only when all of them can execute.
        /// </summary>
        CompositeCommand ToggleRecordingStateCommand { get; }
        CompositeCommand StopRecordingCommand { get; }
        CompositeCommand StartRecordingCommand { get; }
        CompositeCommand PauseRecordingCommand { get; }
        CompositeCommand ResumeRecordingCommand { get; }
        CompositeCommand WriteRecordingToFileCommand { get; }

        CompositeCommand EnableWebcamCommand { get; }
        CompositeCommand DisableWebcamCommand { get; }
        CompositeCommand SelectWebcamCommand { get; }

        CompositeCommand MuteSystemAudioCommand { get; }
        CompositeCommand UnmuteSystemAudioCommand { get; }

        CompositeCommand MuteDeviceAudioCommand { get; }
        CompositeCommand UnmuteDeviceAudioCommand { get; }
        CompositeCommand SelectDeviceAudioCommand { get; }

        CompositeCommand SetOutputPathCommand { get; }

        CompositeCommand SetScreenFrameRateCommand { get; }

        /// <summary>
        /// H264 and TSC2 each get their own setter command rather than one command taking a
        /// parameter.
        /// </summary>
        CompositeCommand SetRecordToH264Command { get; }
        CompositeCommand SetRecordToTSC2Command { get; }

        CompositeCommand AddMarkerCommand { get; }
    }
}
