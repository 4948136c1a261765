/*
 * Converts between Revit's ElementSet and List<Element> in both directions, copying references
 * item by item.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace App
{
    internal static class ElementSetExtensions
    {
        /// <summary>
        /// The iterator is reset before the first MoveNext. Items that are not Element are skipped,
        /// and an empty set gives an empty list.
        /// </summary>
        public static List<Element> ToElementList(this ElementSet elementSet)
        {
            var list = new List<Element>();
            ElementSetIterator iterator = elementSet.ForwardIterator();
            iterator.Reset();
            while (iterator.MoveNext())
            {
                if (iterator.Current is Element element)
                {
                    list.Add(element);
                }
            }
            return list;
        }

        /// <summary>
        /// The result reflects only the last Insert call, so an empty list returns false whatever
        /// the set already holds.
        /// </summary>
        public static bool InsertAll(this ElementSet elementSet, List<Element> elements)
        {
            bool inserted = false;
            foreach (var element in elements)
            {
                inserted = elementSet.Insert(element);
            }
            return inserted;
        }
    }
}
