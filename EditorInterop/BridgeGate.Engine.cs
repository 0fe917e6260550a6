/*
 * Links a native bridge to managed events: the constructor wraps five handlers in delegates and
 * registers their function pointers with the bridge, and ReleaseBridge unregisters them; the
 * thumbnail handlers turn native paths and bitmaps into ThumbnailLoadedEventArgs.
 */
using System;
using System.Runtime.InteropServices;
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
      // Each delegate is kept in a field so it stays reachable while the bridge holds its function
      // pointer.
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

    private unsafe void ReleaseBridge()
    {
      if (_bridge != null)
      {
        // Zero pointers unregister all five callbacks before the bridge pointer is dropped; the
        // null check makes a repeated call do nothing.
        _bridge->SetCallbacks(IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
        _bridge = null;
      }
    }

    private unsafe void FilterThumbnailLoadedHandler(NativeString* filterFilePath, Bitmap** ppThumbnail)
    {
      ThumbnailLoadedEventArgs eventArgs = new ThumbnailLoadedEventArgs();
      eventArgs.FilePath = filterFilePath->ToString();
      // The pixels are copied as Stride times Height bytes, so a 100 by 50 thumbnail with a
      // 400-byte stride copies 20,000 bytes.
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
