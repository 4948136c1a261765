/*
 * The add-in's shared parameters of a wire type: the material name its tags show and whether its
 * circuits to lighting fixtures, lighting devices, electrical fixtures and electrical equipment
 * carry a ground wire. Each is found on a wire type by its GUID.
 */
using System;
using System.Globalization;
using Autodesk.Revit.DB;
using zalrator.WireInConduit.Extensions.Parameters;

namespace zalrator.WireInConduit.Revit.Core.SharedSetting.Parameters
{
    public abstract class SharedWireTypeParameter<T> : UnitParameter<T>
    {
        protected SharedWireTypeParameter(string name, ParameterType type, string guid)
        {
            this.Name = name;
            this.Type = type;
            this.Group = BuiltInParameterGroup.PG_ELECTRICAL;
            this.Category = BuiltInCategory.OST_Wire;
            this.Instance = false;
            this.Guid = new Guid(guid);
        }

        /// <summary>
        /// Throws ArgumentNullException when the wire type lacks the parameter.
        /// </summary>
        public ParameterFactory<object> Get(Element element)
        {
            return new ParameterFactory<object>(element, this.Guid);
        }

        /// <summary>
        /// A yes/no parameter stores 1 or 0 and reads as true or false.
        /// </summary>
        public T GetValue(Element element)
        {
            return (T)Convert.ChangeType(this.Get(element).Value, typeof(T), CultureInfo.InvariantCulture);
        }
    }

    public class SharedTagMaterialName : SharedWireTypeParameter<string>
    {
        public SharedTagMaterialName() : base("TagMaterialName", ParameterType.Text, "8924eac4-7636-4fd8-af6f-6cce8edaadc2") { }
    }

    public class SharedGroundLightingFixtures : SharedWireTypeParameter<bool>
    {
        public SharedGroundLightingFixtures() : base("GroundLightingFixtures", ParameterType.YesNo, "b1ba9d5a-ebb4-4e71-90f0-d749eb732310") { }
    }

    public class SharedGroundLightingDevices : SharedWireTypeParameter<bool>
    {
        public SharedGroundLightingDevices() : base("GroundLightingDevices", ParameterType.YesNo, "7d81e69b-ade1-4a6c-82c9-52760c6dbb02") { }
    }

    public class SharedGroundElectricalFixtures : SharedWireTypeParameter<bool>
    {
        public SharedGroundElectricalFixtures() : base("GroundElectricalFixtures", ParameterType.YesNo, "4f348c3e-7360-456a-a3de-ffd44417a7fc") { }
    }

    public class SharedGroundElectricalEquipment : SharedWireTypeParameter<bool>
    {
        public SharedGroundElectricalEquipment() : base("GroundElectricalEquipment", ParameterType.YesNo, "ff9144ee-71f2-49fd-9827-def058676b97") { }
    }
}
