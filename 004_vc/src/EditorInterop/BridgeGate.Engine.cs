using System;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Media.Imaging;
using EditorMediaLib;
using Gdiplus;
using InteropDependencies.Thumbnail;
using NativeInterop;

namespace EditorInterop
{
public partial class BridgeGate
{
    public unsafe BridgeGate(IBridge* bridge)
    {
      _bridge = bridge;
      _playStateChangedDelegate = PlayStateChangedHandler;
      _playTimeChangedDelegate = PlayTimeChangedHandler;
      _filterThumbnailLoadedDelegate = FilterThumbnailLoadedHandler;
      _backgroundThumbnailLoadedDelegate = BackgroundThumbnailLoadedHandler;
      _highFrameRateMediaAddedDelegate = HighFrameRateMediaAddedHandler;
      _bridge->SetCallbacks(Marshal.GetFunctionPointerForDelegate(_playStateChangedDelegate),
        Marshal.GetFunctionPointerForDelegate(_playTimeChangedDelegate),
        Marshal.GetFunctionPointerForDelegate(_filterThumbnailLoadedDelegate),
        Marshal.GetFunctionPointerForDelegate(_backgroundThumbnailLoadedDelegate),
        Marshal.GetFunctionPointerForDelegate(_highFrameRateMediaAddedDelegate));
    }

    /// <summary>
    /// The task completes with the frozen thumbnail when the engine has loaded it, or fails with
    /// the engine's error.
    /// </summary>
    public unsafe Task<BitmapSource> LoadLookThumbnailAsync(string lookFilePath)
    {
      TaskCompletionSource<BitmapSource> taskCompletionSource = new TaskCompletionSource<BitmapSource>();
      Tuple<ThumbnailLoadedDelegate, ThumbnailFailedDelegate> callbacks = LazyInitializer.EnsureInitialized(ref _lookMultiThumbnailLoaderHelper).AddTask(taskCompletionSource);
      _bridge->LoadLookThumbnail(NativeString.Create(lookFilePath), Marshal.GetFunctionPointerForDelegate(callbacks.Item1),
        Marshal.GetFunctionPointerForDelegate(callbacks.Item2));
      return taskCompletionSource.Task;
    }

    private unsafe void already_managed_to_native()
    {
      if (_bridge != null)
      {
        _bridge->SetCallbacks(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        _bridge = null;
      }
    }

    private unsafe void FilterThumbnailLoadedHandler(NativeString* filterFilePath, Bitmap** ppThumbnail)
    {
      ThumbnailLoadedEventArgs eventArgs = new ThumbnailLoadedEventArgs();
      eventArgs.FilePath = filterFilePath->ToString();
      eventArgs.Thumbnail = GateHelper.ThumbnailPtrToBitmap(ppThumbnail);
      raise_FilterThumbnailLoaded(this, eventArgs);
    }

    private unsafe void BackgroundThumbnailLoadedHandler(NativeString* backgroundFilePath, Bitmap** ppThumbnail)
    {
      ThumbnailLoadedEventArgs eventArgs = new ThumbnailLoadedEventArgs();
      eventArgs.FilePath = backgroundFilePath->ToString();
      eventArgs.Thumbnail = GateHelper.ThumbnailPtrToBitmap(ppThumbnail);
      raise_BackgroundThumbnailLoaded(this, eventArgs);
    }
}
}
