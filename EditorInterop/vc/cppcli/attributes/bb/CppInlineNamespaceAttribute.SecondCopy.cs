/*
 * Declares a repeatable assembly-level attribute whose constructor takes a name and ignores it.
 */
namespace vc.cppcli.attributes.bb
{
	[System.AttributeUsage(System.AttributeTargets.Assembly, AllowMultiple=true)]
	internal class CppInlineNamespaceAttribute : global::System.Attribute
	{
		public CppInlineNamespaceAttribute(string name)
		{
		}
	}
}
