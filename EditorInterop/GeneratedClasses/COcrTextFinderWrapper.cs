using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace GeneratedClasses
{
    ///<Summary>
    /// Wrapper class of the native COcrTextFinder class
    ///</Summary>
    [NativeCppClass]//Tells marshaller this is a native class and not a CLR class
    [StructLayout(LayoutKind.Sequential, Size = 16)]   //Expected struct size on x64     
    internal unsafe struct COcrTextFinderWrapper
    {
        /// <summary>
        /// One 8-byte field fills only half of the fixed 16 bytes; the explicit Size keeps the
        /// remaining bytes reserved so the managed copy matches native.
        /// </summary>
        private long data;
    }
}
