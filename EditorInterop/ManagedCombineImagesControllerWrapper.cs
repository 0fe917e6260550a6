/*
 * Holds a pointer to a native std.CombineImagesControllerPtr and frees it at most once; Dispose
 * and FinalizeNative both lead to ReleaseNative, which releases the native object, deletes its
 * holder and clears the field.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.CombineImages;
#pragma warning disable 1591

public unsafe class ManagedCombineImagesControllerWrapper :
  EditorDotNet.CombineImages.ICombineImagesController, IDisposable
{
  private bool _disposed;
  private std.CombineImagesControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // Marked first, so any later call returns without touching the pointer again.
      _disposed = true;
      if (_interface != null)
      {
        std.CombineImagesControllerPtr* native = _interface;
        if (native != null)
        {
          // Release goes before delete because it reads the holder that delete then frees.
          NativeModule.ReleaseCombineImagesControllerPtr((std.CombineImagesControllerPtrBase*)native);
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
