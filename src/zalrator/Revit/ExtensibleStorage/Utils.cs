/*
 * Small helpers: the built-in category an element's category id stands for, and reading an object
 * from JSON text with Newtonsoft.Json.
 */
using Autodesk.Revit.DB;
using Newtonsoft.Json;

namespace zalrator.Revit.ExtensibleStorage.Utils
{
    public static class CategoryExtensions
    {
        public static BuiltInCategory GetBuiltInCategory(this ElementId categoryId) => (BuiltInCategory)categoryId.IntegerValue;
    }

    public static class JsonExtensions
    {
        public static T FromJson<T>(this string json) => JsonConvert.DeserializeObject<T>(json);
    }
}
