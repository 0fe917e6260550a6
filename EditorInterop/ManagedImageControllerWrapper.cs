/*
 * Holds a native pointer for an image controller and frees it at most once. Dispose and
 * FinalizeWrapper both end in InnerDispose, which guards the release with a disposed flag.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.RenderedImage;

public unsafe class ManagedImageControllerWrapper : IImageController, IDisposable
{
  private bool _disposed;
  private std.ge* _interface;

  private void InnerDispose()
  {
    if (!_disposed)
    {
      // The flag is set before any release step, so a second call returns at once.
      _disposed = true;

      if (_interface != null)
      {
        std.ge* ifqueryable = _interface;
        uint queryable = ifqueryable->m_pInterfaceQueryable;

        // Module1.idr is only called when the stored value is nonzero.
        if (queryable != 0)
        {
          Module1.idr(queryable);
        }

        Module1.delete(ifqueryable, 8u);
        _interface = null;
      }
      // Keeps this object reachable until the release steps above have finished.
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
    // Finalization is suppressed because the native pointer has already been freed.
    GC.SuppressFinalize(this);
  }
}
