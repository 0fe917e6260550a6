/*
 * Defines a repeatable assembly attribute, internal by default, whose constructor discards its
 * name argument.
 */
using System;

namespace vc.cppcli.attributes.bp
{
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    class CppInlineNamespaceAttribute : Attribute 
    {
        public CppInlineNamespaceAttribute(string name) {}
    }
}
