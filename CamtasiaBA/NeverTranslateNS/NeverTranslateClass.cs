/*
 * Extension method that returns its string argument unchanged.
 */
namespace NeverTranslateNS
{
    public static class NeverTranslateClass
    {
        public static string NeverTranslate(this string text)
        {
            return text;
        }
    }
}
