/*
 * Wraps a bare Parameter with no owning element, so Element stays null, or an element's parameter
 * found by name or by shared GUID; a parameter that is not found throws.
 */
using System;
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public class ParameterFactory<T> : AUnitParameterFactory<T>
    {
        public ParameterFactory(Parameter parameter) : base(null, parameter)
        {
        }

        public ParameterFactory(Element element, string name) : base(element, element.LookupParameter(name))
        {
        }

        public ParameterFactory(Element element, Guid guid) : base(element, element.get_Parameter(guid))
        {
        }
    }

    public class ParameterDoubleFactory : ParameterFactory<double>
    {
        public ParameterDoubleFactory(Element element, string name) : base(element, name)
        {
        }
    }
}
