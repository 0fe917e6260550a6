/*
 * Shares audio-editing and cursor-tab flags, plus a change event for audio editing.
 */
using System;

namespace WPFCommonFiles.EditingState
{
    public interface IEditingStateSignaller
    {
        event EventHandler IsAudioEditingChanged;
        bool IsAudioEditing { get; set; }
        bool IsCursorTabShowing { get; set; }
    }
}
