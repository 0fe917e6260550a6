using System.Collections.Generic;
using System.Linq;

namespace WPFPropertiesPanel
{
	public static class CollectionContentComparer
	{
		/// <summary>
		/// Determines whether two collections are the same by comparing their
		/// members in the order they are given.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="oldCollection">The first collection to compare.</param>
		/// <param name="newCollection">The second collection to compare.</param>
		/// <returns>True if both collections contain exactly the same members in the same
		///	order, otherwise false.</returns>
		public static bool IsSameCollection<T>(IEnumerable<T> oldCollection, IEnumerable<T> newCollection)
		{
			// A null on either side counts as different, even when both are null, so callers treat
			// a missing list as a change.
			if (oldCollection is null || newCollection is null)
			{
				return false;
			}

			// Uses the default equality of T, so reference types without overridden Equals compare
			// by identity.
			return Enumerable.SequenceEqual(oldCollection, newCollection);
		}
	}
}
