/*
 * Shows a document's global parameters to a property grid as the properties of one object: each
 * property is named after its global parameter and reads and writes its value as text through
 * GlobalParameterExtensibleModelString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace zalrator.WireInConduit.Revit.Models.Model.GlobalParameters
{
    /// <summary>
    /// Presents a set of global-parameter models to a property grid as the properties of one
    /// object. The constructor wraps each model in a private descriptor named after its global
    /// parameter. Both GetProperties overloads return that fixed collection and ignore any
    /// attribute filter. Each descriptor reads and writes the model's Value as a string, so an edit
    /// in the grid goes straight to the model.
    /// </summary>
    public class GlobalParameterProperties : CustomTypeDescriptor
    {
        private readonly PropertyDescriptorCollection properties;

        public GlobalParameterProperties(IEnumerable<GlobalParameterExtensibleModelString> globalParameters)
        {
            properties = new PropertyDescriptorCollection(globalParameters.Select(model => (PropertyDescriptor)new Property(model)).ToArray());
        }

        public override PropertyDescriptorCollection GetProperties() => properties;

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes) => properties;

        private class Property : PropertyDescriptor
        {
            private readonly GlobalParameterExtensibleModelString model;

            /// <summary>
            /// The name is read once here, so the property keeps it for the lifetime of this
            /// object.
            /// </summary>
            public Property(GlobalParameterExtensibleModelString model) : base(model.GetGlobalParameter().Name, null)
            {
                this.model = model;
            }

            public override Type ComponentType => typeof(GlobalParameterProperties);
            public override Type PropertyType => typeof(string);
            public override bool IsReadOnly => false;
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
            public override object GetValue(object component) => model.Value;
            /// <summary>
            /// A value that is not a string reaches the model as null, because the as cast gives
            /// null instead of throwing.
            /// </summary>
            public override void SetValue(object component, object value) => model.Value = value as string;
        }
    }
}
