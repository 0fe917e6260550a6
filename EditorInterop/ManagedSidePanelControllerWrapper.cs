/*
 * Owns a native std.SidePanelControllerPtr and releases it through ReleaseNative, which the public
 * Dispose, Dispose(bool) and FinalizeNative all call; only the first call does any native work.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.SidePanel;
#pragma warning disable 1591

public unsafe class ManagedSidePanelControllerWrapper :
  EditorDotNet.SidePanel.ISidePanelController, IDisposable
{
  private bool _disposed;
  /// <summary>
  /// Native holder; null after ReleaseNative runs.
  /// </summary>
  private std.SidePanelControllerPtr* _interface;

  private void ReleaseNative() {
    if (!_disposed)
    {
      _disposed = true;
      if (_interface != null)
      {
        std.SidePanelControllerPtr* native = _interface;
        if (native != null)
        {
          NativeModule.ReleaseSidePanelControllerPtr((std.SidePanelControllerPtrBase*)native);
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
    // Finalization is no longer needed once the native side has been released above.
    GC.SuppressFinalize(this);
    // Keeps the wrapper reachable until here.
    GC.KeepAlive(this);
  }
}
