/*
 * Wraps a bare Parameter with no owning element, so Element stays null.
 */
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public class ParameterFactory<T> : AUnitParameterFactory<T>
    {
        public ParameterFactory(Parameter parameter) : base(null, parameter)
        {
        }
    }
}
