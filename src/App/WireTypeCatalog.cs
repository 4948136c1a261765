/*
 * Lists the wire types of a document's electrical settings.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Electrical;

namespace App
{
    internal static class WireTypeCatalog
    {
        public static IList<WireType> GetElectricalWireType(this ElectricalSetting electricalSetting)
        {
            return electricalSetting.WireTypes.Cast<WireType>().ToList();
        }
    }
}
