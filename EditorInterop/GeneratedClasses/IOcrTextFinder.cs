using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace GeneratedClasses
{
    ///<Summary>
    /// Wrapper class of the native IOcrTextFinder class
    ///</Summary>
    [NativeCppClass]//Tells marshaller this is a native class and not a CLR class
    [StructLayout(LayoutKind.Sequential, Size = 8)]   //Expected struct size on x64     
    internal unsafe struct IOcrTextFinder
    {
        /// <summary>
        /// The single 8-byte field exactly fills the declared 8-byte size, so the managed struct
        /// and native object occupy identical space.
        /// </summary>
        private long data;
    }
}
