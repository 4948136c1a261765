/*
 * Creates a global parameter of the setting's name and type and gives it the setting's value,
 * turned into the parameter value of its kind. Needs an open transaction.
 */
using System;
using Autodesk.Revit.DB;
using zalrator.WireInConduit.Extensions.Parameters;

namespace zalrator.Revit.ExtensibleParameter.Services
{
    public class GlobalParameterSetting
    {
        public string Name { get; set; }
        public ForgeParameterType Type { get; set; }
        public ForgeGroupType Group { get; set; }
        public object Value { get; set; }
    }

    public class GlobalParameterService
    {
        /// <summary>
        /// A null value leaves the parameter's default; a value that does not suit the type throws.
        /// </summary>
        public GlobalParameter Create(Document document, GlobalParameterSetting setting)
        {
            GlobalParameter globalParameter = GlobalParameter.Create(document, setting.Name, setting.Type);
            if (setting.Value != null)
                globalParameter.SetValue(ToParameterValue(setting.Value));
            return globalParameter;
        }

        private static ParameterValue ToParameterValue(object value)
        {
            switch (value)
            {
                case ParameterValue parameterValue: return parameterValue;
                case double number: return new DoubleParameterValue(number);
                case int integer: return new IntegerParameterValue(integer);
                case bool yesNo: return new IntegerParameterValue(yesNo ? 1 : 0);
                case string text: return new StringParameterValue(text);
                case ElementId elementId: return new ElementIdParameterValue(elementId);
                default: throw new ArgumentException("A global parameter cannot hold this value.");
            }
        }
    }
}
