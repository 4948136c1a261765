/*
 * Base of the models that show a global parameter, and the helpers that read and write a global
 * parameter's value as text: the number, the integer, the text or the element id, and back again
 * by the kind the parameter holds.
 */
using System.Globalization;
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Parameters
{
    public class GlobalParameterModel
    {
        private readonly GlobalParameter globalParameter;

        public GlobalParameterModel(GlobalParameter globalParameter)
        {
            this.globalParameter = globalParameter;
        }

        public GlobalParameter GetGlobalParameter() => globalParameter;
    }

    public static class GlobalParameterTextExtensions
    {
        public static string AsValueString(this GlobalParameter globalParameter)
        {
            switch (globalParameter.GetValue())
            {
                case DoubleParameterValue number: return number.Value.ToString(CultureInfo.InvariantCulture);
                case IntegerParameterValue integer: return integer.Value.ToString(CultureInfo.InvariantCulture);
                case ElementIdParameterValue elementId: return elementId.Value.IntegerValue.ToString(CultureInfo.InvariantCulture);
                case StringParameterValue text: return text.Value;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// Text that does not read as the parameter's kind throws FormatException.
        /// </summary>
        public static void SetValue(this GlobalParameter globalParameter, string value)
        {
            switch (globalParameter.GetValue())
            {
                case DoubleParameterValue _:
                    globalParameter.SetValue(new DoubleParameterValue(double.Parse(value, CultureInfo.InvariantCulture)));
                    break;
                case IntegerParameterValue _:
                    globalParameter.SetValue(new IntegerParameterValue(int.Parse(value, CultureInfo.InvariantCulture)));
                    break;
                case ElementIdParameterValue _:
                    globalParameter.SetValue(new ElementIdParameterValue(new ElementId(int.Parse(value, CultureInfo.InvariantCulture))));
                    break;
                default:
                    globalParameter.SetValue(new StringParameterValue(value));
                    break;
            }
        }
    }
}
