/*
 * Detaches a parameter from any global parameter it is linked to and returns it for chaining. A
 * null input is returned as is, and errors are swallowed.
 */
using Autodesk.Revit.DB;

namespace App
{
    internal static class ParameterGlobalExtensions
    {
        public static Parameter ClearGlobalAssociation(this Parameter parameter)
        {
            if (parameter == null) return parameter;
            try
            {
                ElementId elementId = parameter.GetAssociatedGlobalParameter();
                if (elementId != null && elementId != ElementId.InvalidElementId)
                {
                    parameter.DissociateFromGlobalParameter();
                }
            }
            catch { }
            return parameter;
        }
    }
}
