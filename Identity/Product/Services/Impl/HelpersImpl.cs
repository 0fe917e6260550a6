using System.Linq;

namespace Identity.Product.Services.Impl
{
    internal static class HelpersImpl
    {
        /// <summary>
        /// Hides every letter and digit of a key except the last four, so logs never hold a whole key.
        /// </summary>
        public static string MaskedKey(string key)
        {
            if (string.IsNullOrEmpty(key))
                return string.Empty;
            var shown = key.Length - 4;
            return new string(key.Select((c, i) => i < shown && char.IsLetterOrDigit(c) ? '*' : c).ToArray());
        }
    }
}
