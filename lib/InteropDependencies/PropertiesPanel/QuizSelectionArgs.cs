/*
 * An empty payload carried by UpdateUIEventArgs.QuizSelectionArgs.
 */
using System;

namespace InteropDependencies.PropertiesPanel
{
    public class QuizSelectionArgs : EventArgs
    {
    }
}
