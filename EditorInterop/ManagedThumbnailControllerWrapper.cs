/*
 * Wraps a native std.ThumbnailControllerPtr; Dispose and FinalizeNative both end in ReleaseNative,
 * which releases the controller via NativeModule, deletes its holder and nulls the field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Thumbnail;
#pragma warning disable 1591

public unsafe class ManagedThumbnailControllerWrapper :
  EditorDotNet.Thumbnail.IThumbnailController, IDisposable
{
  private bool _disposed;
  private std.ThumbnailControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // Marked before the native work so a second Dispose cannot release or delete twice.
      _disposed = true;
      if (_interface != null)
      {
        std.ThumbnailControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseThumbnailControllerPtr((std.ThumbnailControllerPtrBase*)native);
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
    // Tells the runtime not to finalize an already-released wrapper.
    GC.SuppressFinalize(this);
    // Keeps the object reachable until Dispose has finished.
    GC.KeepAlive(this);
  }
}
