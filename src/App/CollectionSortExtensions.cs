/*
 * Re-sorts an ObservableCollection in place by copying it to a list, sorting that copy, then
 * moving each item into its new slot. Items are reordered with Move calls rather than by clearing
 * and refilling, so bound views get Move notifications and keep the same item instances. List.Sort
 * is unstable, while OrderBy and OrderByDescending keep equal-key items in their original order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace App
{
    internal static class CollectionSortExtensions
    {
        internal static void SortWith<T>(this ObservableCollection<T> collection, Comparison<T> comparison)
        {
            List<T> sorted = new List<T>(collection);
            sorted.Sort(comparison);
            collection.ApplyOrder(sorted);
        }

        internal static void SortByKey<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            List<T> sorted = new List<T>(collection);
            sorted = sorted.OrderBy(keySelector).ToList();
            collection.ApplyOrder(sorted);
        }

        internal static void SortByKeyDescending<T, TKey>(this ObservableCollection<T> collection, Func<T, TKey> keySelector)
        {
            List<T> sorted = new List<T>(collection);
            sorted = sorted.OrderByDescending(keySelector).ToList();
            collection.ApplyOrder(sorted);
        }

        /// <summary>
        /// Slot by slot, the sorted item is found from its index on and moved there, so the prefix
        /// already placed stays fixed, also when it holds an equal item. Example: [c, a, b] sorted
        /// to [a, b, c]. Move(1, 0) gives [a, c, b], then Move(2, 1) gives [a, b, c], and the last
        /// step moves 2 to 2.
        /// </summary>
        private static void ApplyOrder<T>(this ObservableCollection<T> collection, List<T> sorted)
        {
            for (int index = 0; index < sorted.Count; index++)
            {
                collection.Move(collection.ToList().IndexOf(sorted[index], index), index);
            }
        }
    }
}
