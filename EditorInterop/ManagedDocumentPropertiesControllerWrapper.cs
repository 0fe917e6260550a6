using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using EditorDotNet.ToolProperties.Document;

/// <summary>
/// Owns one native controller through _interface and frees it once on disposal.
/// </summary>
public unsafe class ManagedDocumentPropertiesControllerWrapper : object, IDocumentPropertiesController, IDisposable
{
	private std.ez* _interface;

	private bool _disposed;

	private unsafe void DestroyNative()
	{
		if (!_disposed)
		{
			// Marked first so a second call, or one after a failed release, does nothing.
			_disposed = true;
			if (_interface != null)
			{
				std.ez* @interface = _interface;
				if (@interface != null)
				{
					// Cleanup must precede the 16-byte delete that frees the same pointer.
					Module1.gsn((std.kg*)@interface);
					Module1.delete(@interface, 16uL);
				}
				// Nulled so the freed pointer cannot be reused.
				_interface = null;
			}
		}
	}

	private void FinalizeNative()
	{
		DestroyNative();
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			DestroyNative();
			return;
		}
		DestroyNative();
	}

	/// <summary>
	/// Called when it is time to release managed resources. Allows object to comply with IDispose pattern.
	/// Calls Dispose(true) to release all managed and native resources.
	/// </summary>
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}
}
