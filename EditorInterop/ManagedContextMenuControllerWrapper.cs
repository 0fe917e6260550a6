/*
 * Owns a native std.ContextMenuControllerPtr behind the managed interface; every disposal path
 * ends in ReleaseNative, which hands the pointer back to NativeModule and forgets it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet;
#pragma warning disable 1591

public unsafe class ManagedContextMenuControllerWrapper :
  EditorDotNet.IContextMenuController, IDisposable
{
  /// <summary>
  /// Once true it is never reset here, which makes ReleaseNative a no-op on repeat calls.
  /// </summary>
  private bool _disposed;
  private std.ContextMenuControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.ContextMenuControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseContextMenuControllerPtr((std.ContextMenuControllerPtrBase*)native);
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
    // Keeps the wrapper reachable until the release inside Dispose(true) has completed.
    GC.KeepAlive(this);
  }
}
