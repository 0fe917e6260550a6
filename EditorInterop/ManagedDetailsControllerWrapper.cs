/*
 * Bridges a native std.DetailsControllerPtr to the managed details controller interface and frees
 * it through ReleaseNative, which runs its body only on the first call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.DetailsView;
#pragma warning disable 1591

public unsafe class ManagedDetailsControllerWrapper :
  EditorDotNet.DetailsView.IDetailsController, IDisposable
{
  private bool _disposed;
  /// <summary>
  /// Points at the native holder; null once ReleaseNative has run.
  /// </summary>
  private std.DetailsControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.DetailsControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseDetailsControllerPtr((std.DetailsControllerPtrBase*)native);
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
    // Both values of _disposing lead to the same release.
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
    // Passes true, the explicit-call case, before suppressing finalization.
    Dispose(true);
    GC.SuppressFinalize(this);
    GC.KeepAlive(this);
  }
}
