/*
 * Declares fixed-size value types with no usable members. StructLayout's Size sets how many bytes
 * each one occupies, while its lone private field covers only the first 8 bytes (4 for
 * ExportSettings), so the rest of the block is never named from managed code. Types marked
 * UnsafeValueType get the runtime's buffer-overrun checks when used as locals. Only
 * DynamicProperty and IOnboardingTooltipProvider are public; the rest stay inside the assembly.
 */
namespace EditorMediaLib
{
    /// <summary>
    /// At 216 bytes this is the largest block here, and copying it by value copies all 216 bytes,
    /// though only the first 8 can be reached through the field.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 216)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct AudioSyncReporter
    {
        private long _storage;
    }
    
    /// <summary>
    /// 88 bytes: one long field plus 80 bytes that no field covers.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 88)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct AutoProxyReporter
    {
        private long _storage;
    }
    
    /// <summary>
    /// 48 bytes in total: the long field spans bytes 0 to 7, and the layout reserves the other 40.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CreatedObjects
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CursorClickInformation
    {
        private long _storage;
    }
    
    
    /// <summary>
    /// UnsafeValueType marks this 128-byte block for buffer-overrun detection when it lives on the
    /// stack.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 128)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.CompilerServices.UnsafeValueType]
    internal struct CursorImageInformation
    {
        private long _storage;
    }
    
    
    /// <summary>
    /// 248 bytes, of which the 8-byte field is the only named part; changing Size changes every
    /// copy, array stride and interop offset built on this type.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 248)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CursorImageObserver
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 48)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CursorImagesChange
    {
        private long _storage;
    }
    
    /// <summary>
    /// 32 bytes, 24 of them outside the long field.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 32)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct CursorImagesFrameChange
    {
        private long _storage;
    }
    
    /// <summary>
    /// 56 bytes, the same width as AudioSynchronizerException, but the two are distinct types and
    /// cannot be used in place of each other.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 56)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct DurationChangeInfo
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 80)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct DynamicCaptionWordsChange
    {
        private long _storage;
    }
    
    /// <summary>
    /// Public, so code in other assemblies can declare and pass this 128-byte block, but the
    /// private field still keeps them from reading its contents.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 128)]
    [System.Runtime.CompilerServices.NativeCppClass]
    [System.Runtime.CompilerServices.UnsafeValueType]
    public struct DynamicProperty
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 64)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct EffectData
    {
        private long _storage;
    }
    
    /// <summary>
    /// The double field is exactly 8 bytes, so unlike its neighbours this struct has no bytes
    /// beyond its field.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ElapsedTimeOfConstructingTimelineObjects
    {
        private double _storage;
    }
    
    /// <summary>
    /// Size 20 with a 4-byte int leaves 16 unnamed bytes; because an int aligns to 4, the total
    /// does not need to round up to a multiple of 8.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 20)]
    [System.Runtime.CompilerServices.UnsafeValueType]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ExportSettings
    {
        private int _storage;
    }
    
    /// <summary>
    /// Like the other 8-byte types below it, this struct is exactly as wide as its single long
    /// field, so the two share one width.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ICursorClickBehavior
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IDynamicCaptionBehavior
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IErrorLogger
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IExportingAnalyticsEventTracker
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IImportingAnalyticsEventTracker
    {
        private long _storage;
    }
    
    /// <summary>
    /// Public like DynamicProperty, while the neighbouring 8-byte types are internal.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    public struct IOnboardingTooltipProvider
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IPathEditBehavior
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IPathEditController
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IProjectDecisionHandler
    {
        private long _storage;
    }
    
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IProjectReporter
    {
        private long _storage;
    }
    
    /// <summary>
    /// As with every struct here, the default value of this type is all zero bytes across its full
    /// declared size.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 8)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct IProjectVisualizingListener
    {
        private long _storage;
    }
}
