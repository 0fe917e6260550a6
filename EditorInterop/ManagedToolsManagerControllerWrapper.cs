/*
 * Wraps a native std.ToolsManagerControllerPtr for ToolsManager.IToolsManagerController and frees
 * it once through ReleaseNative, which every Dispose path and FinalizeNative call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using ToolsManager;
#pragma warning disable 1591

public unsafe class ManagedToolsManagerControllerWrapper :
  ToolsManager.IToolsManagerController, IDisposable
{
  private bool _disposed;
  private std.ToolsManagerControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // Set before the native calls, so repeat calls return without touching the pointer.
      _disposed = true;
      if (_interface != null)
      {
        std.ToolsManagerControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseToolsManagerControllerPtr((std.ToolsManagerControllerPtrBase*)native);
          NativeModule.delete(native, 16UL);
        }
        // Leaves no pointer to the deleted holder.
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
    // Suppresses finalization because Dispose(true) already released the native side.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
