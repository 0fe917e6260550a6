/*
 * Wraps a native transcoding service: the constructor turns three handlers into function pointers
 * and creates the service with them, the error handlers raise OnTranscodingServiceError, and
 * ReleaseNativeService frees the service; static helpers play and stop it.
 */
using System.Runtime.InteropServices;
using EncodeLib;
using WPFCommonFiles.ProductionInterop;

namespace EditorInterop
{
	public partial class EncodeLibTranscodingServiceInterop
	{
		public unsafe EncodeLibTranscodingServiceInterop()
		{
			// The delegates live in fields so they stay reachable while the service can still call
			// their pointers.
			_onTranscodingServiceProgressDelegate = transcodingServiceProgressHandler;
			_onTranscodingServiceRenderErrorDelegate = transcodingServiceRenderErrorHandler;
			_onTranscodingServiceEncodeErrorDelegate = transcodingServiceEncodeErrorHandler;
			_encodeLibTranscodingService = (EditorNew.EncodeLibTranscodingService*)TranscodingService.Create(
				Marshal.GetFunctionPointerForDelegate(_onTranscodingServiceProgressDelegate),
				Marshal.GetFunctionPointerForDelegate(_onTranscodingServiceRenderErrorDelegate),
				Marshal.GetFunctionPointerForDelegate(_onTranscodingServiceEncodeErrorDelegate));
		}

		~EncodeLibTranscodingServiceInterop()
		{
			Dispose(false);
		}

		private unsafe void transcodingServiceRenderErrorHandler(int errorCode, NativeInterop.NativeString* message)
		{
			raise_OnTranscodingServiceError(this, new TranscodingServiceErrorEventArgs(errorCode, message->ToString()));
		}

		private void transcodingServiceEncodeErrorHandler(int errorCode)
		{
			// Encode errors carry only a code, so subscribers get a null message here, unlike with
			// render errors.
			raise_OnTranscodingServiceError(this, new TranscodingServiceErrorEventArgs(errorCode, null));
		}

		private unsafe void ReleaseNativeService()
		{
			if (_encodeLibTranscodingService != null)
			{
				// The pointer is cast back to the type that created it before release, and the
				// null check makes a second call do nothing.
				TranscodingService.Release((TranscodingService*)_encodeLibTranscodingService);
				_encodeLibTranscodingService = null;
			}
		}

		private static unsafe void EncodeLibTranscodingService_play(EditorNew.EncodeLibTranscodingService* service)
		{
			((TranscodingService*)service)->Play();
		}

		private static unsafe void EncodeLibTranscodingService_stop(EditorNew.EncodeLibTranscodingService* service)
		{
			((TranscodingService*)service)->Stop();
		}
	}
}
