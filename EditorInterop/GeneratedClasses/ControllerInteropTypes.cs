/*
 * Declares 34 native C++ types with one shared layout: 16 bytes each around a single private
 * 64-bit field, and no access modifier, so all are internal.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeneratedClasses
{
    /// <summary>
    /// Size = 16 makes the struct twice as wide as its 8-byte field, so arrays, embedding and
    /// pointer steps move 16 bytes; NativeCppClassAttribute is NativeCppClass written with its
    /// suffix and marks a native C++ type.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CPanelInterop
    {
        /// <summary>
        /// The field gives the struct 8-byte alignment and is read nowhere in this file.
        /// </summary>
        private Int64 data;
    }

    /// <summary>
    /// The unsafe modifier on each struct opens an unsafe context, but no member here uses a
    /// pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CToolsManagerInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CBottomPanelInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CVideoPlaybackInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CCanvasColorDialog
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CCropFloaty
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CDeleteFileDialog
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CDetailsView
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CInformationDialog
    {
        private Int64 data;
    }

    /// <summary>
    /// Assigning one of these structs copies all 16 bytes by value.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CImageInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CInAppMessagingInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CEditorShareManagerInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CEditorProgressBar
    {
        private Int64 data;
    }

    /// <summary>
    /// Only size and alignment reach managed code; nothing else about the native type is described.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CEffectsInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CInteropContextMenu
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CTextFloaty
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CPaintPropertiesInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CPaintControlPropertiesInterop
    {
        private Int64 data;
    }

    /// <summary>
    /// Matching layouts do not make these types interchangeable; a pointer to one needs a cast
    /// before it can be used as another.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CInteropToolGalleryManager
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CQuickstylesPaintProperties
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CThemeManagerInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CTaggingInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CNewImageDialog
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CWindowCommandManagerInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CSidePanelInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CEditorStateManagerInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CEditorMenuInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CTranslationInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CTopPanelInterop
    {
        private Int64 data;
    }

    /// <summary>
    /// If a native type's size changes, its Size value here needs the same change, because the
    /// offset of everything after an embedded copy depends on it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CThumbnailInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CEditorOptionsInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CZoomInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CDocumentSizeInterop
    {
        private Int64 data;
    }

    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClassAttribute]
    unsafe struct CCreateGifDialog
    {
        /// <summary>
        /// Adding a type here means repeating both attributes and the 16-byte Size.
        /// </summary>
        private Int64 data;
    }

}
