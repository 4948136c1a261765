/*
 * Creates a shared parameter in a document and binds it to the setting's categories, for
 * instances or for types. A setting without a GUID gets a new one, as a shared parameter file
 * would give it. Needs an open transaction.
 */
using System;
using Autodesk.Revit.DB;

namespace zalrator.Revit.ExtensibleParameter.Services
{
    public class SharedParameterService
    {
        /// <summary>
        /// Returns false when the document already binds a parameter of that GUID.
        /// </summary>
        public bool Create(Document document, SharedParameterSetting setting)
        {
            var guid = setting.Guid == Guid.Empty ? Guid.NewGuid() : setting.Guid;
            var definition = new ExternalDefinition(setting.Name, setting.Type, guid) { Description = setting.Description };
            var categories = new CategorySet();
            foreach (var category in setting.Categories)
                categories.Insert(Category.GetCategory(document, category));
            ElementBinding binding = setting.Instance ? new InstanceBinding(categories) : new TypeBinding(categories);
            return document.ParameterBindings.Insert(definition, binding, setting.Group);
        }
    }
}
