/*
 * Binds the typed wrapper to an element's built-in parameter. The base throws if get_Parameter
 * finds none.
 */
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public class BuiltInParameterFactory<T> : AUnitParameterFactory<T>
    {
        public BuiltInParameterFactory(Element element, BuiltInParameter builtInParameter) : base(element, element.get_Parameter(builtInParameter))
        {

        }
    }
}
