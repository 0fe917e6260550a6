/*
 * Wraps a native std.PanelControllerPtr behind Panels.IPanelController and frees it once through
 * ReleaseNative, shared by both Dispose methods and FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591

public unsafe class ManagedPanelControllerWrapper :
  Panels.IPanelController, IDisposable
{
  private bool _disposed;
  private std.PanelControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // Set first; any later call then skips the native release entirely.
      _disposed = true;
      if (_interface != null)
      {
        std.PanelControllerPtr* native = _interface;
        if (native != null)
        {
          // Release through the base pointer, then delete the holder; this order keeps the holder
          // valid for the release.
          NativeModule.ReleasePanelControllerPtr((std.PanelControllerPtrBase*)native);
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
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
