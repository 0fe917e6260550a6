/*
 * Holds a native std.EditorOptionsControllerPtr for the managed options controller and frees it
 * through one guarded routine, ReleaseNative, shared by Dispose and FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Options;
#pragma warning disable 1591

public unsafe class ManagedEditorOptionsControllerWrapper :
  EditorDotNet.Options.IEditorOptionsController, IDisposable
{
  private bool _disposed;
  /// <summary>
  /// Owned native holder, set to null after release so it is never freed twice.
  /// </summary>
  private std.EditorOptionsControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.EditorOptionsControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseEditorOptionsControllerPtr((std.EditorOptionsControllerPtrBase*)native);
          NativeModule.delete(native, 16UL);
        }
        _interface = null;
      }
    }
  }
  private void FinalizeNative() {
    ReleaseNative();
  }
  
  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool _disposing)
  {
    if (_disposing)
    {
      ReleaseNative();
    }
    else
    {
      ReleaseNative();
    }
  }
  
  public void Dispose()
  {
    Dispose(true);
    // Skips finalization of an object whose native side Dispose(true) has already released.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
