/*
 * Offers preset UnitSymbol values and the helpers that use them. SetTheUnit copies a preset's
 * accuracy, display unit and symbol into FormatOptions. The ScheduleField overload does this by
 * reading the field's options, editing them, and writing them back. AddSharedParameter maps a
 * UnitParameter definition onto a SharedParameterSetting and hands it to the library's
 * SharedParameterService to create the parameter in the document.
 */
using Autodesk.Revit.DB;
using zalrator.Revit.ExtensibleParameter;
using zalrator.Revit.ExtensibleParameter.Services;

namespace zalrator.WireInConduit.Extensions.Parameters
{
    public static class UnitSymbols
    {
        /// <summary>
        /// Meter_M02 and Meter_M differ only in accuracy: 2.345 m shows as 2.35 with the first and
        /// as 2 with the second.
        /// </summary>
        public static UnitSymbol Meter_M02 = new UnitSymbol { Spec = UnitType.UT_Length, Unit = DisplayUnitType.DUT_METERS, Symbol = UnitSymbolType.UST_M, Accuracy = 0.01 };
        public static UnitSymbol Meter_M = new UnitSymbol { Spec = UnitType.UT_Length, Unit = DisplayUnitType.DUT_METERS, Symbol = UnitSymbolType.UST_M, Accuracy = 1 };
        public static UnitSymbol Current_mA = new UnitSymbol { Spec = UnitType.UT_Electrical_Current, Unit = DisplayUnitType.DUT_MILLIAMPERES, Symbol = UnitSymbolType.UST_MA, Accuracy = 1 };
        public static UnitSymbol Current_A = new UnitSymbol { Spec = UnitType.UT_Electrical_Current, Unit = DisplayUnitType.DUT_AMPERES, Symbol = UnitSymbolType.UST_A, Accuracy = 1 };
        public static UnitSymbol Current_kA = new UnitSymbol { Spec = UnitType.UT_Electrical_Current, Unit = DisplayUnitType.DUT_KILOAMPERES, Symbol = UnitSymbolType.UST_KA, Accuracy = 1 };

        /// <summary>
        /// The voltage and temperature presets set no Accuracy, so they keep the class default of
        /// 1.
        /// </summary>
        public static UnitSymbol Voltage_kV = new UnitSymbol { Spec = UnitType.UT_Electrical_Potential, Unit = DisplayUnitType.DUT_KILOVOLTS, Symbol = UnitSymbolType.UST_KV };
        public static UnitSymbol Voltage_V = new UnitSymbol { Spec = UnitType.UT_Electrical_Potential, Unit = DisplayUnitType.DUT_VOLTS, Symbol = UnitSymbolType.UST_V };

        public static UnitSymbol ElectricalTemperature = new UnitSymbol { Spec = UnitType.UT_Electrical_Temperature, Unit = DisplayUnitType.DUT_CELSIUS, Symbol = UnitSymbolType.UST_DEGREE_C };

        //
        // Summary:
        //     Sets up default formatting options for the specified unit type (where applicable).
        //
        // Parameters:
        //   theUnit:
        //     The units to format.
        public static void SetTheUnit(this FormatOptions format, UnitSymbol theUnit)
        {
            // A null preset leaves the options untouched.
            if (theUnit == null) return;

            // Exceptions from any setter are swallowed, so values assigned earlier stay while
            // later ones are skipped.
            try
            {
                // Options that do not accept the preset's unit type stay unchanged. For example, a
                // length preset applied to a current field does nothing.
                if (format.IsValidForUnitType(theUnit.Spec))
                {
                    // Custom accuracy, units and symbol take effect only when UseDefault is off,
                    // so it is turned off first.
                    if (format.UseDefault)
                        format.UseDefault = false;
                    format.DisplayUnits = theUnit.Unit;
                    format.Accuracy = theUnit.Accuracy;
                    format.UnitSymbol = theUnit.Symbol;
                }
            }
            catch { }
        }

        //
        // Summary:
        //     Sets up default formatting options for the specified unit type (where applicable).
        //
        // Parameters:
        //   theUnit:
        //     The units to format.
        public static ScheduleField SetTheUnit(this ScheduleField scheduleField, UnitSymbol theUnit)
        {
            if (theUnit == null) return scheduleField;

            // The options are read, edited and written back as one round trip. The field is
            // returned so calls can be chained.
            FormatOptions format = scheduleField.GetFormatOptions();
            SetTheUnit(format, theUnit);
            scheduleField.SetFormatOptions(format);
            return scheduleField;
        }

        /// <summary>
        /// The parameter is bound to the single Category only. The name passed is the prefixed
        /// Name, and the Guid is passed as stored.
        /// </summary>
        public static void AddSharedParameter<T>(this Document document, UnitParameter<T> unitParameter)
        {
            new SharedParameterService().Create(document, new SharedParameterSetting()
            {
                Guid = unitParameter.Guid,
                Name = unitParameter.Name,
                Type = unitParameter.Type,
                Group = unitParameter.Group,
                Categories = new BuiltInCategory[] { unitParameter.Category },
                Description = unitParameter.Description,
                Instance = unitParameter.Instance,
            });
        }
    }
}
