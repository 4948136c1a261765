/*
 * Looks up a public property or method by exact name. When the direct lookup throws, as it does
 * when several members share that name, it returns the first match from the full member list
 * instead. A null name throws ArgumentNullException.
 */
using Resources;
using System;
using System.Linq;
using System.Reflection;

namespace ManifestResources
{
    static class ReflectionExtensions
    {
        public static PropertyInfo GetPropertyInfo(this Type type, string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(StringTable.GetString290());
            }
            try
            {
                return type.GetProperty(name);
            }
            catch (Exception) { }
            // Returns null when no public property has that name.
            return type.GetProperties().FirstOrDefault(property => property.Name == name);
        }
        public static MethodInfo GetMethodInfo(this Type type, string name)
        {
            if (name == null)
            {
                throw new ArgumentNullException(StringTable.GetString290());
            }
            try
            {
                return type.GetMethod(name);
            }
            catch (Exception) { }
            return type.GetMethods().FirstOrDefault(method => method.Name == name);
        }
    }
}
