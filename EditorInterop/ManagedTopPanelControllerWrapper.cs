/*
 * Holds a native std.TopPanelControllerPtr and releases it through ReleaseNative; Dispose,
 * Dispose(bool) and FinalizeNative all route there, and the _disposed flag limits the release and
 * delete to the first call.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.TopPanel;
#pragma warning disable 1591

public unsafe class ManagedTopPanelControllerWrapper :
  EditorDotNet.TopPanel.ITopPanelController, IDisposable
{
  private bool _disposed;
  private std.TopPanelControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.TopPanelControllerPtr* native = _interface;
        if (native != null)
        {
          // The holder is passed as its base type and must stay allocated until delete on the next
          // line.
          NativeModule.ReleaseTopPanelControllerPtr((std.TopPanelControllerPtrBase*)native);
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
    // Keeps the object alive to the end of Dispose.
    GC.KeepAlive(this);
  }
}
