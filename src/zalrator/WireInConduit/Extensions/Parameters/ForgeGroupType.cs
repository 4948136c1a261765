/*
 * Wraps BuiltInParameterGroup the way ForgeParameterType wraps ParameterType, with implicit
 * conversions both ways.
 */
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    /// <summary>
    /// Holds one BuiltInParameterGroup, which only the implicit conversion can set because the
    /// constructor is private. A setting's Group therefore converts back unchanged when
    /// SharedParameterService passes it to ParameterBindings.Insert.
    /// </summary>
    public struct ForgeGroupType
    {
        private BuiltInParameterGroup group;

        private ForgeGroupType(BuiltInParameterGroup value)
        {
            this.group = value;
        }

        public static implicit operator ForgeGroupType(BuiltInParameterGroup value)
        {
            return new ForgeGroupType(value);
        }

        public static implicit operator BuiltInParameterGroup(ForgeGroupType group)
        {
            return group.group;
        }
    }
}
