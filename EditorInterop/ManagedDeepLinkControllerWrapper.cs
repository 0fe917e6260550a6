/*
 * Owns the native std.DeepLinkControllerPtr referenced by _interface; ReleaseNative is the single
 * teardown routine, called by both Dispose overloads and FinalizeNative, and it is guarded so the
 * native calls happen at most once.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Utils.DeepLink;
#pragma warning disable 1591

public unsafe class ManagedDeepLinkControllerWrapper :
  EditorDotNet.Utils.DeepLink.IDeepLinkController, IDisposable
{
  private bool _disposed;
  private std.DeepLinkControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.DeepLinkControllerPtr* native = _interface;
        if (native != null)
        {
          // Order matters: the release call still needs the holder that delete frees next.
          NativeModule.ReleaseDeepLinkControllerPtr((std.DeepLinkControllerPtrBase*)native);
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
    // Prevents collection of this object before Dispose returns.
    GC.KeepAlive(this);
  }
}
