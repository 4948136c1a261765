/*
 * A shared parameter definition seen without its value type: its prefixed name, GUID and default
 * value, and the creation of the parameter in a document.
 */
using System;
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public interface IUnitParameter
    {
        string Name { get; set; }
        Guid Guid { get; }
        object Value { get; set; }
        void Create(Document document);
    }

    /// <summary>
    /// Typed access to one parameter of an element.
    /// </summary>
    public interface IUnitParameterFactory<T>
    {
        T Value { get; set; }
        void ValueClear();
        bool IsValueClear();
        void ValueDefault();
    }
}
