/*
 * Holds a pointer to a native IKillDate and disposes it. The explicit path, the finalizer-style
 * path and Cleanup all route to ReleaseKillDate.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using InteropDependencies;
using InteropDependencies.Registration;

namespace EditorInterop
{
    /// <summary>
    /// Shim that wraps calls to native code
    /// to set up the killdate data.
    /// </summary>
  public partial class KillDateGate : IKillDateGate, IDisposable
  {
    private unsafe IKillDate* _killDate;

    [HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
      // Both branches call ReleaseKillDate, so it runs whether disposal is explicit or not.
      if (disposing)
      {
        ReleaseKillDate();
      }
      else
      {
        ReleaseKillDate();
      }
    }

    public void Dispose()
    {
      Dispose(true);
      // Runs after the release, telling the runtime not to call a finalizer for this object.
      GC.SuppressFinalize(this);
    }

    private void Cleanup()
    {
      ReleaseKillDate();
    }
  }
}
