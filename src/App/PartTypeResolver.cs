/*
 * Reads the part type of a family instance (panelboard, transformer, switchboard, ...) from its
 * family's part type parameter; a family without one gives Undefined.
 */
using Autodesk.Revit.DB;

namespace App
{
    internal static class PartTypeResolver
    {
        public static PartType GetPartType(this FamilyInstance familyInstance)
        {
            Parameter parameter = familyInstance.Symbol.Family.get_Parameter(BuiltInParameter.FAMILY_CONTENT_PART_TYPE);
            return parameter == null ? PartType.Undefined : (PartType)parameter.AsInteger();
        }
    }
}
