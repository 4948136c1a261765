/*
 * Tells the ids of project and shared parameters and of elements from the negative ids of Revit's
 * built-in parameters and categories.
 */
using Autodesk.Revit.DB;

namespace App
{
    internal static class ElementIdExtensions
    {
        public static bool IsGreaterThanInvalid(this ElementId elementId)
        {
            return elementId.IntegerValue > ElementId.InvalidElementId.IntegerValue;
        }
    }
}
