/*
 * Holds an unmanaged interface pointer behind the IWindowsSearch contract, and Destroy or either
 * Dispose path passes cleanup to ReleaseInterface.
 */
using System;

public partial class ManagedWindowsSearchWrapper : EditorDotNet.IWindowsSearch, IDisposable
{
    private bool _disposed;
    private unsafe std.cq* _interface;

    private void Destroy()
    {
        ReleaseInterface();
    }

    [global::System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions()]
    protected virtual void Dispose([global::System.Runtime.InteropServices.MarshalAsAttribute(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
    {
        // Both branches call ReleaseInterface, so the pointer is handled the same whether or not
        // disposing is true.
        if (disposing)
        {
            ReleaseInterface();
        }
        else
        {
            ReleaseInterface();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Called after Dispose(true) so the finalizer is skipped only once cleanup has run.
        GC.SuppressFinalize(this);
    }
}
