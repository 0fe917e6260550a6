/*
 * Three empty internal classes with no members; only their type identity exists.
 */
namespace vc
{
	namespace cppcli
	{
		namespace modopts
		{
			namespace bk
			{
				internal class IsChar8_t
				{
				}

				internal class IsChar16_t
				{
				}

				internal class IsChar32_t
				{
				}
			}
		}
	}
}
