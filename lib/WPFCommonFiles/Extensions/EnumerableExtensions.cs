using System.Collections.Generic;
using System.Linq;

namespace WPFCommonFiles.Extensions
{
    public static class EnumerableExtensions
    {
        /// <summary>
        /// Same items in the same order, by the items' own equality.
        /// </summary>
        public static bool IsEqual<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            if (ReferenceEquals(first, second))
            {
                return true;
            }

            return first != null && second != null && first.SequenceEqual(second);
        }
    }
}
