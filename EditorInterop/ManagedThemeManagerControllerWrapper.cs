/*
 * Holds a native std.ThemeManagerControllerPtr for the managed theme manager interface; teardown
 * runs only through ReleaseNative, whose _disposed guard keeps it to a single release and delete.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet;
#pragma warning disable 1591

public unsafe class ManagedThemeManagerControllerWrapper :
  EditorDotNet.IThemeManagerController, IDisposable
{
  private bool _disposed;
  private std.ThemeManagerControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.ThemeManagerControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseThemeManagerControllerPtr((std.ThemeManagerControllerPtrBase*)native);
          NativeModule.delete(native, 16UL);
        }
        // Nulled so the wrapper no longer refers to the freed holder.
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
    // Explicit disposal passes true.
    Dispose(true);
    GC.SuppressFinalize(this);
    // Keeps this object from being collected before Dispose finishes.
    GC.KeepAlive(this);
  }
}
