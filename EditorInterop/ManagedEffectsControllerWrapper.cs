/*
 * Keeps a native std.EffectsControllerPtr and frees it through ReleaseNative, the one teardown
 * routine behind Dispose, Dispose(bool) and FinalizeNative.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.Effects;
#pragma warning disable 1591

public unsafe class ManagedEffectsControllerWrapper :
  EditorDotNet.Effects.IEffectsController, IDisposable
{
  private bool _disposed;
  private std.EffectsControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      // Set before anything else so a second call returns immediately.
      _disposed = true;
      if (_interface != null)
      {
        std.EffectsControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseEffectsControllerPtr((std.EffectsControllerPtrBase*)native);
          NativeModule.delete(native, 16UL);
        }
        // After this the wrapper holds no native pointer, even if Dispose is called again.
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
    // Keeps this instance reachable through the release call.
    GC.KeepAlive(this);
  }
}
