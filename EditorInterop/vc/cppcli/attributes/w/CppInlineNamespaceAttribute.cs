/*
 * Declares an assembly-only attribute that may be repeated; its constructor takes a name and keeps
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace vc.cppcli.attributes.w
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute 
    {
        public CppInlineNamespaceAttribute(string name) {}
    }
}
