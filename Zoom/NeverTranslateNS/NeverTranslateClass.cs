namespace NeverTranslateNS
{
#pragma warning disable CA1812
    internal static class NeverTranslateClass
#pragma warning restore CA1812
    {
        /// <summary>
        /// Used so that we manually check what strings are translated and not.  There is another tool that looks at this
        /// method and doesn't attempt to translate strings declared through this method.
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string NeverTranslate(string text)
        {
            // Returns the argument unchanged; the call exists only so string-extraction tooling
            // can recognise literals that must stay untranslated.
            return text;
        }
    }
}
