/*
 * Owns the native std.ToolGalleryControllerPtr behind the managed tool gallery interface and frees
 * it through ReleaseNative, the single guarded teardown shared by Dispose and FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet;
#pragma warning disable 1591

public unsafe class ManagedToolGalleryControllerWrapper :
  EditorDotNet.IToolGalleryController, IDisposable
{
  private bool _disposed;
  /// <summary>
  /// Native holder owned by this wrapper; null after release.
  /// </summary>
  private std.ToolGalleryControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.ToolGalleryControllerPtr* native = _interface;
        if (native != null)
        {
          // Release first, then delete the holder, so the release never sees freed memory.
          NativeModule.ReleaseToolGalleryControllerPtr((std.ToolGalleryControllerPtrBase*)native);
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
    // Keeps this wrapper alive until Dispose returns.
    GC.KeepAlive(this);
  }
}
