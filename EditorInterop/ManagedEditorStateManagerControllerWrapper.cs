/*
 * Wraps a native std.EditorStateManagerControllerPtr behind the managed state manager interface;
 * all disposal paths call ReleaseNative, whose _disposed guard keeps the native calls to the first
 * invocation.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
#pragma warning disable 1591

public unsafe class ManagedEditorStateManagerControllerWrapper :
  EditorDotNet.Utils.IEditorStateManagerController, IDisposable
{
  private bool _disposed;
  private std.EditorStateManagerControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.EditorStateManagerControllerPtr* native = _interface;
        if (native != null)
        {
          // Releases the native controller, then deletes the holder it was reached through;
          // swapping them would hand freed memory to the release.
          NativeModule.ReleaseEditorStateManagerControllerPtr((std.EditorStateManagerControllerPtrBase*)native);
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
    // The true argument marks an explicit call.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
