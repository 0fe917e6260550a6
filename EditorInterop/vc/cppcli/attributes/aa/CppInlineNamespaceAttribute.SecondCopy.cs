/*
 * Defines an assembly attribute that can be repeated and takes one string, which the constructor
 * ignores.
 */
namespace vc.cppcli.attributes.aa {
    using System;

    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute {
        public CppInlineNamespaceAttribute(
            string _) {}
    }
}
