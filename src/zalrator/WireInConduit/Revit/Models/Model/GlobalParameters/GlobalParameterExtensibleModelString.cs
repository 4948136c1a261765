/*
 * Wraps a Revit global parameter as text: reading returns its value string, and writing clears any
 * formula and then sets the text.
 */
using zalrator.Revit.ExtensibleParameter.Parameters;
using zalrator.WireInConduit.Revit.Properties;

namespace zalrator.WireInConduit.Revit.Models.Model.GlobalParameters
{
    public class GlobalParameterExtensibleModelString : GlobalParameterModel
    {
        public GlobalParameterExtensibleModelString(Autodesk.Revit.DB.GlobalParameter globalParameter) : base(globalParameter)
        {
        }

        public System.Type ValueType => Value.GetType();

        public override string ToString()
        {
            return string.Format(Properties.Resources.GlobalParameterExtensibleModel_ToString, Value);
        }

        public string Value
        {
            set
            {
                // Revit rejects a direct value on a formula-driven global parameter, so the
                // formula is emptied first. Any exception from either call is ignored, leaving the
                // parameter as it stood at the point of failure.
                try
                {
                    this.GetGlobalParameter().SetFormula(string.Empty);
                    this.GetGlobalParameter().SetValue(value);
                }
                catch { }
            }
            get => this.GetGlobalParameter().AsValueString();
        }
    }
}
