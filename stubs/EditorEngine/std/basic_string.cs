// Stand-in for the native editor engine: std::string, a UTF-8 byte string in native memory.
using System.Runtime.InteropServices;
using System.Text;

namespace std
{
    public unsafe struct basic_string<TChar, TTraits, TAlloc>
        where TChar : unmanaged where TTraits : unmanaged where TAlloc : unmanaged
    {
        internal sbyte* Data;
        internal int Length;

        public static basic_string<TChar, TTraits, TAlloc>* Create(string text)
        {
            var result = Module1.New<basic_string<TChar, TTraits, TAlloc>>();
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            result->Data = (sbyte*)Marshal.AllocHGlobal(bytes.Length);
            Marshal.Copy(bytes, 0, (System.IntPtr)result->Data, bytes.Length);
            result->Length = bytes.Length;
            return result;
        }
    }

    public struct char_traits<TChar> where TChar : unmanaged
    {
    }

    public struct allocator<TChar> where TChar : unmanaged
    {
    }
}
