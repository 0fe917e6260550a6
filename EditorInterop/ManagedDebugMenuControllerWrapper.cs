/*
 * Wraps a native std.DebugMenuControllerPtr for managed callers and limits its release to one
 * time, whichever of Dispose or FinalizeNative runs first.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.TopPanel.Menu.Debug;
#pragma warning disable 1591

public unsafe class ManagedDebugMenuControllerWrapper :
  EditorDotNet.TopPanel.Menu.Debug.IDebugMenuController, IDisposable
{
  private bool _disposed;
  private std.DebugMenuControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.DebugMenuControllerPtr* native = _interface;
        if (native != null)
        {
          // Passes the holder as its base type to NativeModule, then frees the holder itself on
          // the next line.
          NativeModule.ReleaseDebugMenuControllerPtr((std.DebugMenuControllerPtrBase*)native);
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
    // Removes the object from finalization, since the native side is already released.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
