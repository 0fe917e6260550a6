/*
 * Exposes a native screen recorder to WPF code through raw pointers to native settings, manager,
 * masker and listener objects. Setters for capture options and screen geometry read the current
 * screen settings from the native settings object, change them and write them back. Native error
 * and volume callbacks come back through the private handlers, which turn them into .NET events.
 * Call Initialize before the other members, and call Dispose to release the native resources.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using WPFRecorderInteropTypes;
using ZALVINO;
using GGRECORDER = ZALVINO;
using WPFRecorderInteropTypes.EventArg;
using System.Windows.Threading;

namespace WPFRecorderInterop
{
	public partial class RecorderGate:IRecorderGate, IDisposable
	{
		private unsafe RecorderSettings* _recorderSettings;
		private unsafe RecorderManager* _recorderManager;

		public virtual event EventHandler<SDKErrorEventArgs> SDKErrorRaised;
		/// <summary>
		/// The handler is copied to a local first, so a subscriber removed on another thread
		/// between the null check and the call cannot cause a null invocation.
		/// </summary>
		protected virtual void raise_SDKErrorRaised(object sender, WPFRecorderInteropTypes.EventArg.SDKErrorEventArgs e)
		{
			var handler = SDKErrorRaised;
			if(handler != null)
			{
				handler(sender,e);
			}
		}

		public virtual event EventHandler<VolumeUpdatedArgs> SystemVolumeUpdated;
		protected virtual void raise_SystemVolumeUpdated(object sender, WPFRecorderInteropTypes.EventArg.VolumeUpdatedArgs e)
		{
			var handler = SystemVolumeUpdated;
			if(handler != null)
			{
				handler(sender,e);
			}
		}

		public virtual event EventHandler<VolumeUpdatedArgs> MicrophoneVolumeUpdated;
		protected virtual void raise_MicrophoneVolumeUpdated(object sender, WPFRecorderInteropTypes.EventArg.VolumeUpdatedArgs e)
		{
			var handler = MicrophoneVolumeUpdated;
			if(handler != null)
			{
				handler(sender,e);
			}
		}

		private unsafe RecorderCallbackAdaptor* _recorderCallbackAdaptor;
		private unsafe AudioPeakListener* _audioPeakListener;
		private unsafe WindowMasker* _windowMasker;

		/// <summary>
		/// Creates the mouse and keyboard hooks and gives each the module instance handle, then
		/// registers the error and peak listeners.
		/// </summary>
		public virtual unsafe void Initialize(IntPtr hinstance)
		{
			var mouseHook = MouseHook_ctor();
			MouseHook_SetHinstance(mouseHook, (HINSTANCE__*)hinstance);
			var keyboardHook = KeyboardHook_ctor();
			KeyboardHook_SetHinstance(keyboardHook, (HINSTANCE__*)hinstance);
			
			AddErrorListener();
			AddPeakListener();
			
			// Keeps this object reachable until the native calls above have returned. The same
			// call ends each method that passes a field pointer to native code.
			GC.KeepAlive(this);
		}

        public virtual unsafe void SetCaptureCamera([MarshalAs(UnmanagedType.U1)] bool enable)
        {
			RecorderSettings_SetCaptureCamera(_recorderSettings, enable);
			GC.KeepAlive(this);
		}

		public virtual unsafe void SetCaptureMicrophone([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			RecorderSettings_SetCaptureMicrophone(_recorderSettings, enable);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// The screen settings are read, changed and written back. For a rectangle at (100, 50)
		/// sized 1280 by 720, the offsets become 100 and 50, the width 1280 and the height 720.
		/// </summary>
		public virtual unsafe void SetRecordingRect(System.Drawing.Rectangle rect)
		{
			var screenSettings = RecorderSettings_GetScreenSettings(_recorderSettings);
			ScreenSettings_SetOffsetX(screenSettings, rect.X);
			ScreenSettings_SetOffsetY(screenSettings, rect.Y);
			ScreenSettings_SetWidth(screenSettings, rect.Width);
			ScreenSettings_SetHeight(screenSettings, rect.Height);
			RecorderSettings_SetScreenSettings(_recorderSettings, screenSettings);
			GC.KeepAlive(this);
		}

		public virtual unsafe void SetScreenMaxFrameRate(int frameRate)
		{
			var screenSettings = RecorderSettings_GetScreenSettings(_recorderSettings);
			ScreenSettings_SetMaxFrameRate(screenSettings, frameRate);
			RecorderSettings_SetScreenSettings(_recorderSettings, screenSettings);
			GC.KeepAlive(this);
		}

		public virtual unsafe void SetScreenEncoder(WPFRecorderInteropTypes.DataTypes.ScreenEncoderMode mode)
		{
			var screenSettings = RecorderSettings_GetScreenSettings(_recorderSettings);
			// Any mode other than the two handled here leaves the callback mode as it was, but the
			// settings are still written back.
			switch (mode)
			{
				case WPFRecorderInteropTypes.DataTypes.ScreenEncoderMode.AUTO_SWITCH_RECORDER:
				{
					ScreenSettings_SetScreenRecordingCallbackMode(screenSettings, ScreenRecordingCallbackMode.ScreenRecording_AUTO_SWITCH);
					break;
				}
				case WPFRecorderInteropTypes.DataTypes.ScreenEncoderMode.FORCE_USE_DIRECTX_RECORDER:
				{
					ScreenSettings_SetScreenRecordingCallbackMode(screenSettings, ScreenRecordingCallbackMode.ScreenRecording_FORCE_USE_DIRECTX);
					break;
				}
			}
			RecorderSettings_SetScreenSettings(_recorderSettings, screenSettings);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual bool CanAccessMicrophone()
		{
			// The result is the negation of the native "cannot init" check, so true means audio
			// recording can start.
			var canAccess = !AudioRecordingSource_CanNotInit();
			GC.KeepAlive(this);
			return canAccess;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool MaskWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.U1)] bool isMaskWindow)
		{
			var succeeded = WindowMasker_MaskWindow(_windowMasker, (HWND__*)hwnd, isMaskWindow);
			GC.KeepAlive(this);
			return succeeded;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public virtual unsafe bool IsWindowMaskingAvailable()
		{
			var isAvailable = WindowMasker_IsWindowSupported(_windowMasker);
			GC.KeepAlive(this);
			return isAvailable;
		}
		private delegate void RecorderSDKErrorDelegate(recorderSDKError errorCode);
		private delegate void WebcamSDKErrorDelegate(webcamSDKError errorCode);
		private delegate void TrecSDKErrorDelegate(trecSDKError errorCode);
		private delegate void VolumeUpdatedDelegate(int volume, [MarshalAs(UnmanagedType.U1)]bool isSystemAudio);
		/// <summary>
		/// Holding these delegates in fields keeps them reachable as long as this object is, as any
		/// function pointer given to native code must be.
		/// </summary>
		private RecorderSDKErrorDelegate _recorderSDKErrorDelegate;
		private WebcamSDKErrorDelegate _webcamSDKErrorDelegate;
		private TrecSDKErrorDelegate _trecSDKErrorDelegate;
		private VolumeUpdatedDelegate _volumeUpdatedDelegate;

		private void OnRecorderSDKError(recorderSDKError errorCode)
		{
			var args = new SDKErrorEventArgs();
			args.SDK = WPFRecorderInteropTypes.DataTypes.SDKType.RECORDER;
			args.ErrorCode = (int)errorCode;
			
			// Native errors may arrive on any thread. They are queued to the WPF dispatcher at
			// Send priority, so SDKErrorRaised subscribers run on the UI thread, and they run
			// later rather than during this call.
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send,(Action<SDKErrorEventArgs>)OnSDKErrorRaised,args);
		}

		private void OnWebcamSDKError(webcamSDKError errorCode)
		{
			var args = new SDKErrorEventArgs();
			args.SDK = WPFRecorderInteropTypes.DataTypes.SDKType.WEBCAM;
			args.ErrorCode = (int)errorCode;
			
			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send,(Action<SDKErrorEventArgs>)OnSDKErrorRaised,args);
		}

		private void OnTrecSDKError(trecSDKError errorCode)
		{
			var args = new SDKErrorEventArgs();
			args.SDK = WPFRecorderInteropTypes.DataTypes.SDKType.TREC;
			args.ErrorCode = (int)errorCode;

			Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Send, (Action<SDKErrorEventArgs>)OnSDKErrorRaised, args);
		}

		private void OnSDKErrorRaised(SDKErrorEventArgs args)
		{
			raise_SDKErrorRaised(this,args);
		}

		/// <summary>
		/// Unlike the error path, this handler is not queued to the dispatcher. Volume events are
		/// raised on whatever thread invokes this method.
		/// </summary>
		private void OnVolumeUpdated(int volume, [MarshalAs(UnmanagedType.U1)]bool isSystemAudio)
		{
			var args = new VolumeUpdatedArgs();
			args.Volume = volume;
			// One native callback serves both meters. The flag chooses between SystemVolumeUpdated
			// and MicrophoneVolumeUpdated.
			if (isSystemAudio)
			{
				raise_SystemVolumeUpdated(this, args);
			}
			else
			{
				raise_MicrophoneVolumeUpdated(this, args);
			}
		}

		private void Destroy()
		{
			ReleaseNativeResources();
		}

		#region IDisposable Implementation
		#region Dispose Pattern
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
		{
			// Both branches call Destroy, so native resources are released whether or not the call
			// comes from the public Dispose.
			if(disposing)
				Destroy();
			else
				Destroy();
		}
		#endregion
		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization after the release stops the runtime from finalizing this
			// object again.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
