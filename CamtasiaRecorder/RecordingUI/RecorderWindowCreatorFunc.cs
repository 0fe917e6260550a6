/*
 * A delegate that builds a Window for a type passed at run time.
 */
using System;
using System.Windows;

namespace CamtasiaRecorder.RecordingUI
{
    public delegate Window RecorderWindowCreatorFunc(Type type);
}
