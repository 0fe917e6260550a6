/*
 * Gives access to the path-edit gate, quiz preview and project saving, and reports changes to the
 * media path editing mode.
 */
using System;
using InteropDependencies.PathEdit;

namespace InteropDependencies
{
    public interface IEditorInterop
    {
        event EventHandler<PathEditingModeChangedEventArgs> MediaPathEditingModeChanged;

        IPathEditGate GetPathEditGate();
        void PreviewQuiz();
        void SaveProject();
    }
}
