/*
 * Reads the document's display units to turn internal values into displayed ones, and holds shared
 * presets that set a display unit, symbol and rounding step on format options. The factor and
 * label methods take the spec either as length or from a parameter definition, then read that
 * spec's format options from the document units. One SetTheUnit overload applies a preset to bare
 * FormatOptions, and the ScheduleField overload wraps it: it reads the field's options, changes
 * them and writes them back.
 */
using Autodesk.Revit.DB;

namespace zalrator.WireInConduit.Extensions
{
    public static class UtilUnits
    {
        #region UnitsConvert

        /// <summary>
        /// Gives the multiplier from internal length to the document's display length. With metres
        /// displayed, one internal foot converts to 0.3048, so an internal 10 times this factor
        /// shows as 3.048.
        /// </summary>
        public static double UnitsConvertFactorLength(Document document)
        {
            var units = document.GetUnits();
            UnitType spec = UnitType.UT_Length;
            DisplayUnitType displayUnit = units.GetFormatOptions(spec).DisplayUnits;
            return UnitUtils.ConvertFromInternalUnits(1.0, displayUnit);
        }

        /// <summary>
        /// Gives the same multiplier for any spec, taken from the definition's unit type. Multiply
        /// an internal value by it to get the displayed number.
        /// </summary>
        public static double UnitsConvertFactor(Document document, Definition definition)
        {
            var units = document.GetUnits();
            UnitType spec = definition.UnitType;
            DisplayUnitType displayUnit = units.GetFormatOptions(spec).DisplayUnits;
            return UnitUtils.ConvertFromInternalUnits(1.0, displayUnit);
        }

        /// <summary>
        /// Returns the label of the symbol set for the definition's spec, not the name of the
        /// display unit.
        /// </summary>
        public static string UnitsConvertLabel(Document document, Definition definition)
        {
            var units = document.GetUnits();
            UnitType spec = definition.UnitType;
            FormatOptions format = units.GetFormatOptions(spec);
            DisplayUnitType displayUnit = format.DisplayUnits;
            return LabelUtils.GetLabelFor(format.UnitSymbol);
        }

        #endregion UnitsConvert

        #region UnitOption

        /// <summary>
        /// Holds a spec, display unit, symbol and rounding step. Accuracy starts at 1, so presets
        /// that leave it unset round to whole units.
        /// </summary>
        public class TheUnit
        {
            private UnitType m_Spec;
            private DisplayUnitType m_Unit;
            private UnitSymbolType m_Symbol;
            private double m_Accuracy = 1;

            public UnitType Spec { get => m_Spec; set => m_Spec = value; }
            public DisplayUnitType Unit { get => m_Unit; set => m_Unit = value; }
            public UnitSymbolType Symbol { get => m_Symbol; set => m_Symbol = value; }
            public double Accuracy { get => m_Accuracy; set => m_Accuracy = value; }
        }

        /// <summary>
        /// The presets are shared static instances, so changing a property here changes it for
        /// every later caller. The ones ending in 02 use 0.01 accuracy, so 1.234 m shows as 1.23.
        /// </summary>
        public static TheUnit Meter_M02 = new TheUnit()
        {
            Spec = UnitType.UT_Length,
            Unit = DisplayUnitType.DUT_METERS,
            Symbol = UnitSymbolType.UST_M,
            Accuracy = 0.01
        };

        public static TheUnit Meter_M = new TheUnit()
        {
            Spec = UnitType.UT_Length,
            Unit = DisplayUnitType.DUT_METERS,
            Symbol = UnitSymbolType.UST_M,
            Accuracy = 1
        };

        public static TheUnit Current_mA = new TheUnit()
        {
            Spec = UnitType.UT_Electrical_Current,
            Unit = DisplayUnitType.DUT_MILLIAMPERES,
            Symbol = UnitSymbolType.UST_MA,
            Accuracy = 1
        };

        public static TheUnit Current_A = new TheUnit()
        {
            Spec = UnitType.UT_Electrical_Current,
            Unit = DisplayUnitType.DUT_AMPERES,
            Symbol = UnitSymbolType.UST_A,
            Accuracy = 1
        };

        public static TheUnit Current_A02 = new TheUnit()
        {
            Spec = UnitType.UT_Electrical_Current,
            Unit = DisplayUnitType.DUT_AMPERES,
            Symbol = UnitSymbolType.UST_A,
            Accuracy = 0.01
        };

        public static TheUnit Current_kA = new TheUnit()
        {
            Spec = UnitType.UT_Electrical_Current,
            Unit = DisplayUnitType.DUT_KILOAMPERES,
            Symbol = UnitSymbolType.UST_KA,
            Accuracy = 1
        };

        public static TheUnit Voltage_kV = new TheUnit()
        {
            Spec = UnitType.UT_Electrical_Potential,
            Unit = DisplayUnitType.DUT_KILOVOLTS,
            Symbol = UnitSymbolType.UST_KV,
        };

        public static TheUnit Voltage_V = new TheUnit()
        {
            Spec = UnitType.UT_Electrical_Potential,
            Unit = DisplayUnitType.DUT_VOLTS,
            Symbol = UnitSymbolType.UST_V,
        };

        public static TheUnit ElectricalTemperature = new TheUnit()
        {
            Spec = UnitType.UT_Electrical_Temperature,
            Unit = DisplayUnitType.DUT_CELSIUS,
            Symbol = UnitSymbolType.UST_DEGREE_C,
        };

        /// <summary>
        /// Does nothing when the options don't accept the preset's spec, such as a current preset
        /// on a length format. Any exception is swallowed, which can leave only some of the three
        /// values changed.
        /// </summary>
        public static void SetTheUnit(this FormatOptions format, TheUnit theUnit)
        {
            try
            {
                if (format.IsValidForUnitType(theUnit.Spec))
                {
                    // Display units can't be changed while the options follow the project default,
                    // so that link is cut first.
                    if (format.UseDefault)
                        format.UseDefault = false;

                    format.DisplayUnits = theUnit.Unit;
                    format.UnitSymbol = theUnit.Symbol;
                    format.Accuracy = theUnit.Accuracy;
                }
            }
            catch { }
        }

        /// <summary>
        /// A null preset leaves the field untouched. Returning the field lets calls be chained.
        /// </summary>
        public static ScheduleField SetTheUnit(this ScheduleField scheduleField, TheUnit theUnit)
        {
            if (theUnit != null)
            {
                // The fetched options are edited here, and the change reaches the field only
                // through SetFormatOptions below.
                var format = scheduleField.GetFormatOptions();
                format.SetTheUnit(theUnit);
                scheduleField.SetFormatOptions(format);
            }
            return scheduleField;
        }

        #endregion UnitOption
    }
}
