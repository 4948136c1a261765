/*
 * Stand-in for Revit's global parameters: GlobalParametersManager finds them in a project document
 * (family documents allow none), and a GlobalParameter holds one value whose kind follows its
 * parameter type, or a formula; a value cannot be set while a formula drives it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public static class GlobalParametersManager
    {
        public static bool AreGlobalParametersAllowed(Document document) => !document.IsFamilyDocument;

        public static ElementId FindByName(Document document, string name) =>
            All(document).FirstOrDefault(p => p.Name == name)?.Id ?? ElementId.InvalidElementId;

        public static ISet<ElementId> GetAllGlobalParameters(Document document) => new HashSet<ElementId>(All(document).Select(p => p.Id));

        public static bool IsUniqueName(Document document, string name) => FindByName(document, name) == ElementId.InvalidElementId;

        private static IEnumerable<GlobalParameter> All(Document document) =>
            new FilteredElementCollector(document).OfClass(typeof(GlobalParameter)).Cast<GlobalParameter>();
    }

    public class GlobalParameter : Element
    {
        private GlobalParameter(Document document, string name, ParameterType parameterType) : base(document)
        {
            Name = name;
            ParameterType = parameterType;
        }

        public ParameterType ParameterType { get; }

        public static GlobalParameter Create(Document document, string name, ParameterType parameterType)
        {
            if (!GlobalParametersManager.AreGlobalParametersAllowed(document)) throw new InvalidOperationException("The document does not allow global parameters.");
            if (!GlobalParametersManager.IsUniqueName(document, name)) throw new ArgumentException("A global parameter of that name exists.");
            return new GlobalParameter(document, name, parameterType);
        }

        public string GetFormula() => Get("", "Formula");

        /// <summary>
        /// Any string is stored as the formula here, and null or "" clears it; Revit checks the
        /// formula and refuses an invalid one.
        /// </summary>
        public void SetFormula(string formula) => Set(formula ?? "", "Formula");

        public ParameterValue GetValue() => Get(DefaultValue(), "Value");

        public void SetValue(ParameterValue value)
        {
            if (GetFormula() != "") throw new InvalidOperationException("A formula drives the value of this global parameter.");
            if (value?.GetType() != DefaultValue().GetType()) throw new ArgumentException("The value does not suit the parameter's type.");
            Set(value, "Value");
        }

        private ParameterValue DefaultValue()
        {
            switch (ParameterType)
            {
                case ParameterType.Text: return new StringParameterValue();
                case ParameterType.Integer:
                case ParameterType.YesNo: return new IntegerParameterValue();
                case ParameterType.Material: return new ElementIdParameterValue();
                default: return new DoubleParameterValue();
            }
        }
    }

    public abstract class ParameterValue { }

    public class DoubleParameterValue : ParameterValue
    {
        public DoubleParameterValue(double value = 0) { Value = value; }
        public double Value { get; set; }
    }

    public class IntegerParameterValue : ParameterValue
    {
        public IntegerParameterValue(int value = 0) { Value = value; }
        public int Value { get; set; }
    }

    public class StringParameterValue : ParameterValue
    {
        public StringParameterValue(string value = "") { Value = value; }
        public string Value { get; set; }
    }

    public class ElementIdParameterValue : ParameterValue
    {
        public ElementIdParameterValue(ElementId value = null) { Value = value ?? ElementId.InvalidElementId; }
        public ElementId Value { get; set; }
    }
}
