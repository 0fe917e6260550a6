/*
 * Wraps a native std.TaggingControllerPtr and limits its release and deletion to one time, from
 * whichever of Dispose or FinalizeNative reaches ReleaseNative first.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Tagging;
#pragma warning disable 1591

public unsafe class ManagedTaggingControllerWrapper :
  EditorDotNet.Tagging.ITaggingController, IDisposable
{
  private bool _disposed;
  private std.TaggingControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // The flag goes up before the native calls so repeat calls do nothing.
      _disposed = true;
      if (_interface != null)
      {
        std.TaggingControllerPtr* native = _interface;
        if (native != null)
        {
          // Release runs while the holder is still allocated; delete frees it next.
          NativeModule.ReleaseTaggingControllerPtr((std.TaggingControllerPtrBase*)native);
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
