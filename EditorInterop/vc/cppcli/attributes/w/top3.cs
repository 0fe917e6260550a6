using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace vc.cppcli.attributes.w
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute 
    {
        public CppInlineNamespaceAttribute(string s) {}
    }
}
namespace CSMediaLib
{
    // 104 bytes
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 104)]
    [UnsafeValueType]
    struct ParamDef
    {
	    /// <summary>
	    /// Only the first eight bytes are named; the layout size keeps the full 104 bytes matching
	    /// the native object.
	    /// </summary>
	    long _data;
    };
}
namespace EditorMediaLib
{
    // 8 bytes
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    struct ISelectionController
    {
	    long _data;
    };

    // 8 bytes
    [NativeCppClass]
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    public struct ITransitionLibraryManager
    {
	    long _data;
    };
};
