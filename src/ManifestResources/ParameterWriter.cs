/*
 * Reads and writes a Parameter's value across its storage types: a double, an int, a string or an
 * ElementId, converting the given value to the parameter's storage type (true and false to 1 and
 * 0). Clearing and the clear check use the parameter's own value state, and an element's
 * built-in parameter can be set by its id.
 */
using System;
using System.Globalization;
using Autodesk.Revit.DB;

namespace ManifestResources
{
    internal static class ParameterWriter
    {
        public static object GetValue(Parameter parameter)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Double: return parameter.AsDouble();
                case StorageType.Integer: return parameter.AsInteger();
                case StorageType.String: return parameter.AsString();
                case StorageType.ElementId: return parameter.AsElementId();
                default: return null;
            }
        }

        /// <summary>
        /// A null value writes 0, an empty id or a null string; false means the parameter refused it.
        /// </summary>
        public static bool SetValue(Parameter parameter, object value)
        {
            switch (parameter.StorageType)
            {
                case StorageType.Double: return parameter.Set(Convert.ToDouble(value ?? 0d, CultureInfo.InvariantCulture));
                case StorageType.Integer: return parameter.Set(Convert.ToInt32(value ?? 0, CultureInfo.InvariantCulture));
                case StorageType.String: return parameter.Set(Convert.ToString(value, CultureInfo.InvariantCulture));
                case StorageType.ElementId: return parameter.Set(value as ElementId ?? ElementId.InvalidElementId);
                default: return false;
            }
        }

        public static void ClearValue(Parameter parameter)
        {
            parameter.ClearValue();
        }

        public static bool IsValueClear(Parameter parameter)
        {
            return !parameter.HasValue;
        }

        public static bool SetParameterValue(Element element, BuiltInParameter builtInParameter, object value)
        {
            return SetValue(element.get_Parameter(builtInParameter), value);
        }
    }
}
