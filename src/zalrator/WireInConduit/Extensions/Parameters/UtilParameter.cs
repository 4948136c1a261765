/*
 * Supplies the prefix that UnitParameter.Name prepends, read from the string table on each access.
 */
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public static class UtilParameter
    {
        //
        // Summary:
        //     Parameter prefix.
        public static string Prefix { get => global::Resources.StringTable.LoadString442(); }
    }
}
