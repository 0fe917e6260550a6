/*
 * Marks the assembly with a name string; the constructor keeps nothing, so only the argument
 * recorded in metadata carries it.
 */
using System;

#nullable disable

namespace bravatia.cppcli.attributes.z
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	internal class CppInlineNamespaceAttribute : Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{ }
	}
}
