/*
 * Document extensions for global parameters. They create through the library's
 * GlobalParameterService, find and delete by name, read typed values with fallbacks, write typed
 * values after a formula call, and list all global parameters. Each entry point first checks
 * AreGlobalParametersAllowed, so a document that does not allow global parameters gives null, a
 * fallback value, an empty list or no action. Creating, deleting and setting change the model, so
 * Revit requires an open transaction for those calls. Every lookup by name goes through
 * FindGlobalParameter.
 */
using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter.Services;
using zalrator.WireInConduit.Extensions.Parameters;
using System.Collections.Generic;

namespace App
{
    internal static class GlobalParameterExtensions
    {
        //
        // Summary:
        //     Creates a new GlobalParameter (object) given a unique name string. The object
        //     creation provides a handle to the parameter that can be used to update its value
        //     over time.
        public static GlobalParameter CreateGlobalParameter(this Document document, string name, ForgeParameterType parameterType, ForgeGroupType groupType, object value)
        {
            // When global parameters are not allowed, nothing is created and the method returns
            // null.
            if (GlobalParametersManager.AreGlobalParametersAllowed(document))
            {
                // The value is passed untyped, so it must suit the chosen parameter type.
                return new GlobalParameterService().Create(document, new GlobalParameterSetting()
                {
                    Name = name,
                    Type = parameterType,
                    Group = groupType,
                    Value = value
                });
            }
            return null;
        }

        //
        // Summary:
        //     Finds a GlobalParameter by name. Use this method if you know data about the global
        //     parameter but not its explicit ElementId.
        public static GlobalParameter FindGlobalParameter(this Document document, string name)
        {
            if (GlobalParametersManager.AreGlobalParametersAllowed(document))
            {
                // FindByName signals no match with InvalidElementId, so both that and null are
                // treated as not found.
                ElementId elementId = GlobalParametersManager.FindByName(document, name);
                if (elementId != null && elementId != ElementId.InvalidElementId)
                {
                    // The pattern match returns only elements that really are GlobalParameter, and
                    // anything else falls through to null.
                    if (document.GetElement(elementId) is GlobalParameter globalParameter)
                        return globalParameter;
                }
            }
            return null;
        }

        //
        // Summary:
        //     Deletes a GlobalParameter by name. Use this method if you only know the name of
        //     the global parameter.
        public static void DeleteGlobalParameter(this Document document, string name)
        {
            // A name that is not found, or a document that disallows global parameters, makes this
            // a no-op.
            if (GlobalParametersManager.AreGlobalParametersAllowed(document))
            { 
                ElementId elementId = GlobalParametersManager.FindByName(document, name);
                if (elementId != null && elementId != ElementId.InvalidElementId)
                {
                    document.Delete(elementId);
                }
            }
        }

        /// <summary>
        /// Get Double ParameterValue from GlobalParameter
        /// </summary>
        public static double GetDoubleValue(this Document document, string name, double valueDefault = 0.0)
        {
            // Missing parameters and wrong value types both fall back. FindGlobalParameter
            // returning null stops the chain at ?., and a value that is not a DoubleParameterValue
            // becomes null through as. Example: GetDoubleValue("Limit", 1.5) returns 1.5 when
            // "Limit" is absent or holds text.
            DoubleParameterValue doubleParameterValue = document.FindGlobalParameter(name)?.GetValue() as DoubleParameterValue;
            if (doubleParameterValue != null)
                return doubleParameterValue.Value;
            return valueDefault;
        }

        /// <summary>
        /// Get String ParameterValue from GlobalParameter
        /// </summary>
        public static string GetStringValue(this Document document, string name, string valueDefault = "")
        {
            // Same fallback chain as the double getter, which returns valueDefault when the value
            // is not a StringParameterValue.
            StringParameterValue stringParameterValue = document.FindGlobalParameter(name)?.GetValue() as StringParameterValue;
            if (stringParameterValue != null)
                return stringParameterValue.Value;
            return valueDefault;
        }

        /// <summary>
        /// Get Int ParameterValue from GlobalParameter
        /// </summary>
        public static int GetIntValue(this Document document, string name, int valueDefault = 0)
        {
            // Only IntegerParameterValue is read, and any other value type returns valueDefault.
            IntegerParameterValue integerParameterValue = document.FindGlobalParameter(name)?.GetValue() as IntegerParameterValue;
            if (integerParameterValue != null)
                return integerParameterValue.Value;
            return valueDefault;
        }

        /// <summary>
        /// Get ElementId ParameterValue from GlobalParameter
        /// </summary>
        public static ElementId GetElementIdValue(this Document document, string name, ElementId valueDefault = null)
        {
            // The fallback defaults to null, so callers must handle a null ElementId when the
            // parameter is absent.
            ElementIdParameterValue elementIdParameterValue = document.FindGlobalParameter(name)?.GetValue() as ElementIdParameterValue;
            if (elementIdParameterValue != null)
                return elementIdParameterValue.Value;
            return valueDefault;
        }

        //
        // Summary:
        //     Clears the formula of the GlobalParameter with the given name and sets its value.
        public static void SetDoubleValue(this Document document, string name, double value)
        {
            // A missing parameter makes this a no-op. SetFormula runs before SetValue, and the
            // DoubleParameterValue built here must suit the global parameter's type.
            GlobalParameter globalParameter = document.FindGlobalParameter(name);
            if(globalParameter != null)
            {
                globalParameter.SetFormula(global::Resources.StringTable.GetString9());
                globalParameter.SetValue(new DoubleParameterValue(value));
            }
        }

        //
        // Summary:
        //     Clears the formula of the GlobalParameter with the given name and sets its value.
        public static void SetStringValue(this Document document, string name, string value)
        {
            // The same order as the double setter, writing a StringParameterValue.
            GlobalParameter globalParameter = document.FindGlobalParameter(name);
            if (globalParameter != null)
            {
                globalParameter.SetFormula(global::Resources.StringTable.GetString9());
                globalParameter.SetValue(new StringParameterValue(value));
            }
        }

        //
        // Summary:
        //     Clears the formula of the GlobalParameter with the given name and sets its value.
        public static void SetIntValue(this Document document, string name, int value)
        {
            // The same order as the double setter, writing an IntegerParameterValue.
            GlobalParameter globalParameter = document.FindGlobalParameter(name);
            if (globalParameter != null)
            {
                globalParameter.SetFormula(global::Resources.StringTable.GetString9());
                globalParameter.SetValue(new IntegerParameterValue(value));
            }
        }

        //
        // Summary:
        //     Clears the formula of the GlobalParameter with the given name and sets its value.
        public static void SetElementIdValue(this Document document, string name, ElementId value)
        {
            // The same order as the double setter, writing an ElementIdParameterValue.
            GlobalParameter globalParameter = document.FindGlobalParameter(name);
            if (globalParameter != null)
            {
                globalParameter.SetFormula(global::Resources.StringTable.GetString9());
                globalParameter.SetValue(new ElementIdParameterValue(value));
            }
        }

        //
        // Summary:
        //     Return a collection of every GlobalParameter object in the document.
        public static List<GlobalParameter> GetAllGlobalParameters(this Document document)
        {
            // The result is never null: it is an empty list when global parameters are disallowed.
            List<GlobalParameter> globalParameters = new List<GlobalParameter>();
            if (GlobalParametersManager.AreGlobalParametersAllowed(document))
            {
                foreach (ElementId elementId in GlobalParametersManager.GetAllGlobalParameters(document))
                {
                    // Ids that do not resolve to a GlobalParameter are skipped rather than added
                    // as null.
                    if (document.GetElement(elementId) is GlobalParameter globalParameter)
                        globalParameters.Add(globalParameter);
                }
            }
            return globalParameters;
        }
    }
}
