/*
 * Holds a native pointer for a progress bar controller and releases it at most once. Dispose goes
 * through Dispose(bool) to InnerDispose, which sets the disposed flag before any release step so
 * that later calls do nothing.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.EditorProgressBar;

public unsafe class ManagedEditorProgressBarControllerWrapper : IEditorProgressBarController, IDisposable
{
  private bool _disposed;
  private std.gc* _interface;

  private void InnerDispose()
  {
    if (!_disposed)
    {
      _disposed = true;

      if (_interface != null)
      {
        std.gc* ifqueryable = _interface;
        uint queryable = ifqueryable->m_pInterfaceQueryable;

        // A zero value is skipped, so Module1.idr only ever receives a nonzero value.
        if (queryable != 0)
        {
          Module1.idr(queryable);
        }

        Module1.delete(ifqueryable, 8u);
        // Clearing the field after delete means no pointer to freed memory stays behind.
        _interface = null;
      }
      GC.KeepAlive(this);
    }
  }

  private void FinalizeWrapper()
  {
    InnerDispose();
  }

  [HandleProcessCorruptedStateExceptions]
  protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
  {
    if (disposing)
    {
      InnerDispose();
    }
    else
    {
      InnerDispose();
    }
  }

  public void Dispose()
  {
    Dispose(true);
    // After explicit disposal the runtime does not need to finalize this object.
    GC.SuppressFinalize(this);
  }
}
