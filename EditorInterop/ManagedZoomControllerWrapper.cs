/*
 * Owns a native std.ZoomControllerPtr and frees it through ReleaseNative, reached from both
 * Dispose overloads and FinalizeNative, with a flag so only the first call acts.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Zoom;
#pragma warning disable 1591

public unsafe class ManagedZoomControllerWrapper :
  EditorDotNet.Zoom.IZoomController, IDisposable
{
  private bool _disposed;
  /// <summary>
  /// Null once released; the wrapper never frees it again.
  /// </summary>
  private std.ZoomControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.ZoomControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseZoomControllerPtr((std.ZoomControllerPtrBase*)native);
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
      // Either value of _disposing reaches the same release.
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
    // Keeps the wrapper reachable until Dispose ends.
    GC.KeepAlive(this);
  }
}
