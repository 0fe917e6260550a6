using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Options;
using System;

/// <summary>
/// Owns one native controller through _interface and frees it at most once, whether Dispose runs or
/// not.
/// </summary>
public unsafe class ManagedSettingsResetterControllerWrapper : Object, ISettingsResetterController, IDisposable
{
    private unsafe std.ff* _interface = null;
    private bool _disposed = false;
    private unsafe void DestroyNative()
    {
        if (!_disposed)
        {
            // Set before the native calls, so a repeat call or an exception during release never
            // frees the pointer twice.
            _disposed = true;
            if (_interface != null)
            {
                std.ff* ptr = _interface;
                if (ptr != null)
                {
                    // Runs the native cleanup before the 16-byte block is deleted; reversing the
                    // order would touch freed memory.
                    Module1.gsg((std.ka*)ptr);
                    Module1.delete((void*)ptr, 16uL);
                }
                // Cleared so no later call can reach the deleted object.
                _interface = null;
            }
        }
    }
    private void FinalizeNative()
    {
        DestroyNative();
    }
    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DestroyNative();
            return;
        }
        DestroyNative();
    }
    /// <summary>
    /// Called when it is time to release managed resources. Allows object to comply with IDispose pattern.
    /// Calls Dispose(true) to release all managed and native resources.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
        // Keeps this object reachable until the native release has finished.
        GC.KeepAlive(this);
    }
}
