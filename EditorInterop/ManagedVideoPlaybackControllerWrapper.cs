/*
 * Wraps a native std.VideoPlaybackControllerPtr behind
 * VideoPlaybackControls.IVideoPlaybackController; ReleaseNative is the one place the native object
 * is released and its holder deleted, and it does so only once.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using VideoPlaybackControls;
#pragma warning disable 1591

public unsafe class ManagedVideoPlaybackControllerWrapper :
  VideoPlaybackControls.IVideoPlaybackController, IDisposable
{
  private bool _disposed;
  private std.VideoPlaybackControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // The flag is set first, so later Dispose or FinalizeNative calls skip everything.
      _disposed = true;
      if (_interface != null)
      {
        std.VideoPlaybackControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseVideoPlaybackControllerPtr((std.VideoPlaybackControllerPtrBase*)native);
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
    // Finalization is skipped once the native side is released.
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
