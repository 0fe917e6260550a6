using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Windows.Media.Media3D;
using System.Xml.Schema;
using WPFCommonFiles.ProductionInterop;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace EditorInterop
{
	public partial class EncodeLibTranscodingServiceInterop : ITranscodingService, IDisposable
	{
		/// <summary>
		/// Receives the native message pointer, so a handler may read it only during the callback;
		/// what happens to it afterward is decided on the native side.
		/// </summary>
		public unsafe delegate void OnTranscodingServiceRenderErrorDelegate(int errorCode, NativeInterop.NativeString* message);
		public delegate void OnTranscodingServiceEncodeErrorDelegate(int errorCode);
		public delegate void OnTranscodingServiceProgressDelegate(int progress);
		/// <summary>
		/// Pointer to the native service; Play, StopPlayback and disposal all pass it through as
		/// is.
		/// </summary>
		private unsafe EditorNew.EncodeLibTranscodingService* _encodeLibTranscodingService;

		// This reference is important to keep the delegates from being garbage collected (without any references 
		// to the event listeners from the managed code, garbage collection has no way of knowing the event 
		// listeners are still referenced from unmanaged code). 
		private OnTranscodingServiceProgressDelegate _onTranscodingServiceProgressDelegate;
		/// <summary>
		/// Held for the same reason as the progress delegate: a collected delegate leaves native
		/// code calling into freed memory.
		/// </summary>
		private OnTranscodingServiceRenderErrorDelegate _onTranscodingServiceRenderErrorDelegate;
		private OnTranscodingServiceEncodeErrorDelegate _onTranscodingServiceEncodeErrorDelegate;

		public virtual event EventHandler<TranscodingServiceProgressEventArgs> OnTranscodingServiceProgress;
		public virtual event EventHandler<TranscodingServiceErrorEventArgs> OnTranscodingServiceError;

		/// <summary>
		/// Releasing the native service here is the same release that both Dispose paths perform.
		/// </summary>
		private void Cleanup()
		{
			ReleaseNativeService();
		}

		public virtual unsafe void Play()
		{
			// Passes the stored native pointer without a check, so calling this after release
			// hands a released pointer to native code.
			EncodeLibTranscodingService_play(_encodeLibTranscodingService);
		}
		public virtual unsafe void StopPlayback()
		{
			EncodeLibTranscodingService_stop(_encodeLibTranscodingService);
		}

		/// <summary>
		/// Copying the event into a local first means a listener removed on another thread between
		/// the null check and the call cannot cause a null reference.
		/// </summary>
		protected virtual void raise_OnTranscodingServiceProgress(object sender, TranscodingServiceProgressEventArgs e)
		{
			EventHandler<TranscodingServiceProgressEventArgs> handler = OnTranscodingServiceProgress;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		protected virtual void raise_OnTranscodingServiceError(object sender, TranscodingServiceErrorEventArgs e)
		{
			EventHandler<TranscodingServiceErrorEventArgs> handler = OnTranscodingServiceError;
			if (handler != null)
			{
				handler(sender, e);
			}
		}

		/// <summary>
		/// Fed by the native progress callback, so listeners run on whatever thread native code
		/// reports from, which need not be the WPF dispatcher thread.
		/// </summary>
		private void transcodingServiceProgressHandler(int progress)
		{
			raise_OnTranscodingServiceProgress(this, new TranscodingServiceProgressEventArgs(progress));
		}

		#region Implementation of IDisposable
		/// <summary>
		/// This code added to correctly implement the disposable pattern.
		/// This method will execute the .NET disposal logic and potentially call the unmanaged disposal logic.
		/// </summary>
		/// <param name="isDisposing">
		/// Whether or not this method is called from .NET's Dispose method or from .NET's finalizer.
		/// This should almost always be true, the finalizer should call the c++ unmanaged disposal logic,
		/// and the Dispose method should call the .NET managed disposal logic.
		/// </param>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			// Both branches release the native service, so the managed and finalizer paths behave
			// alike here.
			if (isDisposing)
			{
				ReleaseNativeService();
			}
			else
			{
				ReleaseNativeService();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// The native service is already released, so the finalizer must not run a second
			// release.
			GC.SuppressFinalize(this);
		}

		#endregion
	}
}
