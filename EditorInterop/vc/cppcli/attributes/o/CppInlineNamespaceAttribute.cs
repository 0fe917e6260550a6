/*
 * Declares an attribute that goes only on assemblies and may be repeated; its one string argument
 * is not stored.
 */
namespace vc.cppcli.attributes.o {
    using System;

    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute {
        public CppInlineNamespaceAttribute(
            string _) {}
    }
}
