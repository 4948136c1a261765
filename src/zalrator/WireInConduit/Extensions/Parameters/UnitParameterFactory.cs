/*
 * Binds a UnitParameter definition to the parameter of the same prefixed name on an element.
 * UnitParameterFactory derives from the base wrapper, so it inherits typed get, set and clear
 * through ParameterWriter and the constructor's null check. It overrides only ValueDefault, to
 * write the definition's own Value instead of default(T). UnitParameterFactory2 offers the same
 * members with its own fields. Its constructor does not throw when the lookup finds nothing, which
 * leaves Parameter null.
 */
using Autodesk.Revit.DB;
using ManifestResources;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public class UnitParameterFactory<T> : AUnitParameterFactory<T>
    {
        private readonly IUnitParameter unitParameter;

        public IUnitParameter UnitParameter
        {
            get
            {
                return this.unitParameter;
            }
        }

        /// <summary>
        /// LookupParameter matches the name, which already includes the prefix. If no parameter
        /// matches, the base constructor throws ArgumentNullException.
        /// </summary>
        public UnitParameterFactory(Element element, IUnitParameter unitParameter) : base(element, element.LookupParameter(unitParameter.Name))
        {
            this.unitParameter = unitParameter;
        }

        /// <summary>
        /// Example: a UnitParameterDouble with Value 2.5 writes 2.5 here, while the base version
        /// would write 0.
        /// </summary>
        public override void ValueDefault()
        {
            ParameterWriter.SetValue(Parameter, this.UnitParameter.Value);
        }
    }

    public class UnitParameterFactory2<T>
    {
        private readonly IUnitParameter unitParameter;
        private readonly Element element;
        private readonly Parameter parameter;

        public UnitParameterFactory2(Element element, IUnitParameter unitParameter)
        {
            this.element = element;
            // The lookup result is stored as returned and may be null.
            this.parameter = element.LookupParameter(unitParameter.Name);
            this.unitParameter = unitParameter;
        }

        public IUnitParameter UnitParameter
        {
            get
            {
                return this.unitParameter;
            }
        }

        public Element Element
        {
            get
            {
                return element;
            }
        }

        public Parameter Parameter
        {
            get
            {
                return parameter;
            }
        }

        /// <summary>
        /// Only ValueClear checks for a null Parameter. The other members pass it straight to
        /// ParameterWriter.
        /// </summary>
        public void ValueClear()
        {
            if (Parameter != null)
                ParameterWriter.ClearValue(Parameter);
        }

        public bool IsValueClear()
        {
            return ParameterWriter.IsValueClear(Parameter);
        }

        public void ValueDefault()
        {
            ParameterWriter.SetValue(Parameter, this.UnitParameter.Value);
        }

        public T Value
        {
            get
            {
                return (T)ParameterWriter.GetValue(Parameter);
            }
            set
            {
                ParameterWriter.SetValue(Parameter, value);
            }
        }

        public override string ToString() => string.Format(global::Resources.StringTable.GetString58(), Value);
    }
}
