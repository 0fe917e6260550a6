/*
 * Declares fixed-size bridge and gate value types, a class holding a raw pointer to a native
 * error-message displayer, and delegate types for thumbnail failure and load callbacks.
 */
namespace EditorInterop
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.CLSCompliant(false)]
    public struct AccessTokenProviderBridge
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct AnalyticsEventListenerBridge
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 16)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct AnalyticsGateImpl
    {
        private long _storage;
    }
    
    public partial class DebugDialogGate : InteropDependencies.INativeErrorMessageDisplayerManaged
    {
        /// <summary>
        /// This is a raw unmanaged pointer, so the garbage collector neither tracks nor frees what
        /// it points to.
        /// </summary>
        private unsafe INativeErrorMessageDisplayer* _NativeErrorMessageDisplayer;
    }
    public unsafe delegate void ThumbnailFailedDelegate(NativeInterop.NativeString* error);
    /// <summary>
    /// The TaskCompletionSource parameter lets a handler set the result or exception of a pending
    /// BitmapSource task.
    /// </summary>
    public unsafe delegate void ThumbnailFailedHelperDelegate(NativeInterop.NativeString* error, System.Threading.Tasks.TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource);
    /// <summary>
    /// The pointer to a pointer lets the callee read or overwrite the caller's Bitmap pointer.
    /// </summary>
    public unsafe delegate void ThumbnailLoadedDelegate(Gdiplus.Bitmap** ppThumbnail);
    public unsafe delegate void ThumbnailLoadedHelperDelegate(Gdiplus.Bitmap** ppThumbnail, System.Threading.Tasks.TaskCompletionSource<System.Windows.Media.Imaging.BitmapSource> taskCompletionSource);
}
