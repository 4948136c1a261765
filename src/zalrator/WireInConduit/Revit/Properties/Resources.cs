/*
 * The add-in's format strings: a circuit row reads "panel - circuit", a global parameter its value.
 */
namespace zalrator.WireInConduit.Revit.Properties
{
    internal static class Resources
    {
        internal static string ElectricalSystemModel_ToString => "{0} - {1}";
        internal static string GlobalParameterExtensibleModel_ToString => "{0}";
    }
}
