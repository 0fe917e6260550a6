/*
 * Owns a native std.EditorShareManagerControllerPtr and tears it down once: ReleaseNative marks
 * the wrapper disposed, hands the pointer to NativeModule for release, deletes the holder and
 * clears _interface.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Share;
#pragma warning disable 1591

public unsafe class ManagedEditorShareManagerControllerWrapper :
  EditorDotNet.Share.IEditorShareManagerController, IDisposable
{
  private bool _disposed;
  private std.EditorShareManagerControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.EditorShareManagerControllerPtr* native = _interface;
        if (native != null)
        {
          // The cast passes the holder as the base pointer type expected by the release function.
          NativeModule.ReleaseEditorShareManagerControllerPtr((std.EditorShareManagerControllerPtrBase*)native);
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
    // Stops the object being collected before Dispose has returned.
    GC.KeepAlive(this);
  }
}
