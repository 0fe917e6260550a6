/*
 * Reserves a fixed 120-byte sequential block matching a native C++ class.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeneratedClasses {
    [StructLayout(LayoutKind.Sequential, Size = 120)]
    [NativeCppClass]
    internal struct CCombineImagesTemplateParameters {
        /// <summary>
        /// The long field gives 8-byte alignment.
        /// </summary>
        private long alignment;
    }
}
