/*
 * What a shared parameter is made of: its GUID, name, data type, group, the categories it is bound
 * to, a description and whether it belongs to instances or to types.
 */
using System;
using Autodesk.Revit.DB;
using zalrator.WireInConduit.Extensions.Parameters;

namespace zalrator.Revit.ExtensibleParameter
{
    public class SharedParameterSetting
    {
        public Guid Guid { get; set; }
        public string Name { get; set; }
        public ForgeParameterType Type { get; set; }
        public ForgeGroupType Group { get; set; }
        public BuiltInCategory[] Categories { get; set; } = new BuiltInCategory[0];
        public string Description { get; set; } = "";
        public bool Instance { get; set; } = true;
    }
}
