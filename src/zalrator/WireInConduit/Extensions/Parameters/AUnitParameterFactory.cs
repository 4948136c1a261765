/*
 * Gives typed access to a single Revit Parameter, with optional access to its element. All reads,
 * writes, clears and checks go through ParameterWriter. Value casts whatever GetValue returns to
 * T, so T must match that runtime type, or the cast throws. ValueDefault writes default(T), for
 * example 0 for double and null for string or ElementId. Subclasses decide only how the parameter
 * is found.
 */
using Autodesk.Revit.DB;
using ManifestResources;
using System;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public abstract class AUnitParameterFactory<T> : IUnitParameterFactory<T>
    {
        private readonly Element element;
        private readonly Parameter parameter;

        /// <summary>
        /// Element may be null, as ParameterFactory passes null. Only the parameter is required,
        /// and a null parameter throws ArgumentNullException.
        /// </summary>
        public AUnitParameterFactory(Element element, Parameter parameter)
        {
            this.element = element;
            this.parameter = parameter;
            if (parameter == null)
                throw new ArgumentNullException(global::Resources.StringTable.LoadString584());
        }

        public Element Element
        {
            get
            {
                return this.element;
            }
        }

        public Parameter Parameter
        {
            get
            {
                return this.parameter;
            }
        }

        public virtual T Value
        {
            get
            {
                return (T)ParameterWriter.GetValue(this.Parameter);
            }
            set
            {
                ParameterWriter.SetValue(this.Parameter, value);
            }
        }

        public virtual void ValueClear()
        {
            if (this.Parameter != null)
                ParameterWriter.ClearValue(this.Parameter);
        }

        public virtual bool IsValueClear()
        {
            return ParameterWriter.IsValueClear(this.Parameter);
        }

        public virtual void ValueDefault()
        {
            ParameterWriter.SetValue(this.Parameter, default(T));
        }

        /// <summary>
        /// Formats the current Value through a format string from the string table, so ToString
        /// reads the parameter each time.
        /// </summary>
        public override string ToString()
        {
            return string.Format(global::Resources.StringTable.GetString58(), Value);
        }
    }
}
