// Stand-in for the native editor engine: its error message displayer, only pointed to.
public struct INativeErrorMessageDisplayer
{
}
