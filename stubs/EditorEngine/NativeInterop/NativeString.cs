// Stand-in for the native editor engine: the engine's UTF-16 string handed to managed callbacks.
using System.Runtime.InteropServices;

namespace NativeInterop
{
    public unsafe struct NativeString
    {
        private char* _text;
        private int _length;

        public static NativeString* Create(string text)
        {
            var result = Module1.New<NativeString>();
            result->_text = (char*)Marshal.StringToHGlobalUni(text);
            result->_length = text.Length;
            return result;
        }

        public override string ToString()
        {
            return new string(_text, 0, _length);
        }
    }
}
