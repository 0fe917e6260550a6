/*
 * Carries a native std.DocumentSizeControllerPtr and releases it once through ReleaseNative,
 * reached from Dispose and FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.DocumentSize;
#pragma warning disable 1591

public unsafe class ManagedDocumentSizeControllerWrapper :
  EditorDotNet.DocumentSize.IDocumentSizeController, IDisposable
{
  private bool _disposed;
  private std.DocumentSizeControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // Setting the flag first means a second Dispose finds it true and skips the native calls.
      _disposed = true;
      if (_interface != null)
      {
        std.DocumentSizeControllerPtr* native = _interface;
        if (native != null)
        {
          // NativeModule releases the controller through its base pointer; delete then frees the
          // holder, so the two must stay in this order.
          NativeModule.ReleaseDocumentSizeControllerPtr((std.DocumentSizeControllerPtrBase*)native);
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
