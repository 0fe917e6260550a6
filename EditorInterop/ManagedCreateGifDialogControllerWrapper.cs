/*
 * Keeps a native std.CreateGifDialogControllerPtr and tears it down through ReleaseNative, reached
 * from the public Dispose, the protected Dispose(bool) and FinalizeNative alike.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.CreateGifDialog;
#pragma warning disable 1591

public unsafe class ManagedCreateGifDialogControllerWrapper :
  EditorDotNet.CreateGifDialog.ICreateGifDialogController, IDisposable
{
  private bool _disposed;
  private std.CreateGifDialogControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // The flag is set before any native call so a second Dispose does nothing.
      _disposed = true;
      if (_interface != null)
      {
        std.CreateGifDialogControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseCreateGifDialogControllerPtr((std.CreateGifDialogControllerPtrBase*)native);
          NativeModule.delete(native, 16UL);
        }
        // Cleared last, so after release the field is null and the holder is never touched again.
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
