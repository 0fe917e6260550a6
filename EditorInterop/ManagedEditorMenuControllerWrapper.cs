/*
 * Wraps a native std.EditorMenuControllerPtr; the public Dispose, Dispose(bool) and FinalizeNative
 * all end in ReleaseNative, which releases and deletes the native holder and then nulls the field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.TopPanel.Menu;
#pragma warning disable 1591

public unsafe class ManagedEditorMenuControllerWrapper :
  EditorDotNet.TopPanel.Menu.IEditorMenuController, IDisposable
{
  private bool _disposed;
  private std.EditorMenuControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // The guard is set up front, so every later call to ReleaseNative is a no-op.
      _disposed = true;
      if (_interface != null)
      {
        std.EditorMenuControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseEditorMenuControllerPtr((std.EditorMenuControllerPtrBase*)native);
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
    // Keeps the wrapper alive until the native release above has finished.
    GC.KeepAlive(this);
  }
}
