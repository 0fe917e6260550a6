// Stand-in for the native editor engine: std::string, a UTF-8 byte string in native memory.
namespace std
{
    public unsafe struct basic_string<TChar, TTraits, TAlloc>
        where TChar : unmanaged where TTraits : unmanaged where TAlloc : unmanaged
    {
        public sbyte* Data;
        public int Length;
    }

    public struct char_traits<TChar> where TChar : unmanaged
    {
    }

    public struct allocator<TChar> where TChar : unmanaged
    {
    }
}
