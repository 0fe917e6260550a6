/*
 * Compares two lists item by item in order, using T's default equality. If either list is null,
 * they count as different, even when both are null.
 */
using System.Collections.Generic;
using System.Linq;

namespace WPFPropertiesPanel
{
    public static class ListContentComparer
    {
        public static bool IsSameList<T>(IList<T> oldList, IList<T> newList)
        {
            if (oldList == null || newList == null)
            {
                return false;
            }

            return oldList.SequenceEqual(newList);
        }
    }
}
