/*
 * Creates and frees the native recorder objects behind RecorderGate. The constructor builds the
 * settings first, because the manager is created from them. The listener methods wrap managed
 * callbacks as function pointers and register the native adaptors with the manager.
 * ReleaseNativeResources destroys the manager before the objects it was given and nulls each
 * pointer.
 */
global using static ZALVINO.RecorderSDK;
using System.Runtime.InteropServices;
using ZALVINO;

namespace WPFRecorderInterop
{
	public partial class RecorderGate
	{
		public unsafe RecorderGate()
		{
			_recorderSettings = RecorderSettings_ctor();
			_recorderManager = RecorderManager_ctor(_recorderSettings);
			_windowMasker = WindowMasker_ctor();
		}

		~RecorderGate()
		{
			Dispose(false);
		}

		private unsafe void AddErrorListener()
		{
			// The delegates are kept in fields so the garbage collector cannot reclaim them while
			// native code holds their function pointers.
			_recorderSDKErrorDelegate = OnRecorderSDKError;
			_webcamSDKErrorDelegate = OnWebcamSDKError;
			_trecSDKErrorDelegate = OnTrecSDKError;
			_recorderCallbackAdaptor = RecorderCallbackAdaptor_ctor(
				Marshal.GetFunctionPointerForDelegate(_recorderSDKErrorDelegate),
				Marshal.GetFunctionPointerForDelegate(_webcamSDKErrorDelegate),
				Marshal.GetFunctionPointerForDelegate(_trecSDKErrorDelegate));
			RecorderManager_AddListener(_recorderManager, _recorderCallbackAdaptor);
		}

		private unsafe void AddPeakListener()
		{
			_volumeUpdatedDelegate = OnVolumeUpdated;
			_audioPeakListener = AudioPeakListener_ctor(Marshal.GetFunctionPointerForDelegate(_volumeUpdatedDelegate));
			RecorderManager_AddPeakListener(_recorderManager, _audioPeakListener);
		}

		private unsafe void ReleaseNativeResources()
		{
			RecorderManager_dtor(_recorderManager);
			_recorderManager = null;
			Native_delete(_recorderCallbackAdaptor);
			_recorderCallbackAdaptor = null;
			Native_delete(_audioPeakListener);
			_audioPeakListener = null;
			Native_delete(_windowMasker);
			_windowMasker = null;
			Native_delete(_recorderSettings);
			_recorderSettings = null;
		}
	}
}
