/*
 * Wraps ParameterType in a struct with implicit conversions both ways, so either type can be
 * passed where the other is expected without a cast. ForgeParameterTypeIdE exposes the
 * ParameterType values used here under short names.
 */
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public struct ForgeParameterType
    {
        private ParameterType type;

        private ForgeParameterType(ParameterType value)
        {
            this.type = value;
        }

        // Summary:
        //     Convert from ParameterType.
        public static implicit operator ForgeParameterType(ParameterType value)
        {
            return new ForgeParameterType(value);
        }

        // Summary:
        //     Convert to ParameterType.
        public static implicit operator ParameterType(ForgeParameterType type)
        {
            return type.type;
        }
    }

    public static class ForgeParameterTypeIdE
    {
        public static ParameterType Text = ParameterType.Text;
        public static ParameterType YesNo = ParameterType.YesNo;
        public static ParameterType Length = ParameterType.Length;
        public static ParameterType Integer = ParameterType.Integer;
        /// <summary>
        /// The name Current maps to ParameterType.ElectricalCurrent, not to a type called Current.
        /// </summary>
        public static ParameterType Current = ParameterType.ElectricalCurrent;
    }
}
