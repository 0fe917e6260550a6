/*
 * Assembly-only attribute allowing multiple uses; its constructor ignores the name argument, so
 * instances carry no data.
 */
using System;

namespace vc
{
	namespace cppcli
	{
		namespace attributes
		{
			namespace cj
			{
				[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
				internal class CppInlineNamespaceAttribute : Attribute
				{
					public CppInlineNamespaceAttribute(string name) {}
				}
			}
		}
	}
}
