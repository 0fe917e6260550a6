/*
 * Holds a native std.PaintControlPropertiesControllerPtr for the managed paint control properties
 * interface and frees it at most once through ReleaseNative, which every disposal method calls.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet;
#pragma warning disable 1591

public unsafe class ManagedPaintControlPropertiesControllerWrapper :
  EditorDotNet.IPaintControlPropertiesController, IDisposable
{
  private bool _disposed;
  private std.PaintControlPropertiesControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // Marked disposed before the native calls, so re-entry through another Dispose path does
      // nothing.
      _disposed = true;
      if (_interface != null)
      {
        std.PaintControlPropertiesControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleasePaintControlPropertiesControllerPtr((std.PaintControlPropertiesControllerPtrBase*)native);
          NativeModule.delete(native, 16UL);
        }
        // Cleared so no later code can reach the freed holder.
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
    // Keeps the object alive until Dispose completes.
    GC.KeepAlive(this);
  }
}
