/*
 * Holds an IntPtr interface handle and implements ITranslationController, and every disposal path
 * runs jsh.
 */
using System;
using System.Runtime;
using EditorDotNet;
using EditorDotNet.Translation;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;

public partial class ManagedTranslationControllerWrapper: ITranslationController, IDisposable
{
		private bool _disposed;
    private IntPtr _interface;

    private void Destroy()
    {
			jsh();
		}
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches call jsh, so disposing through Dispose() and with false take the same
			// teardown.
			if (disposing)
			{
				jsh();
			}
			else
			{
				jsh();
			}
		}

    public void Dispose()
    {
			Dispose(true);
			GC.SuppressFinalize(this);
			// Keeps this object reachable until the cleanup above returns, so the garbage
			// collector cannot reclaim it partway through.
			GC.KeepAlive(this);
    }
}
