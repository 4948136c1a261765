/*
 * Stand-in for Revit's units (the API before Forge type ids): a document's Units hold one
 * FormatOptions per unit type; UnitUtils converts between Revit's internal units (feet, amperes,
 * volts, kelvin) and display units; LabelUtils gives the labels the user sees.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// Imitates Revit's older unit API. Units keeps one FormatOptions per UnitType and hands out
    /// copies. FormatOptions refuses edits while UseDefault is on. UnitUtils converts with a factor
    /// and an offset per display unit: for example, 1 internal foot gives 1 × 0.3048 + 0 = 0.3048
    /// in DUT_METERS.
    /// </summary>
    public enum UnitType { UT_Undefined, UT_Number, UT_Length, UT_Electrical_Current, UT_Electrical_Potential, UT_Electrical_Temperature }

    public enum DisplayUnitType
    {
        DUT_GENERAL, DUT_DECIMAL_FEET, DUT_METERS, DUT_CENTIMETERS, DUT_MILLIMETERS, DUT_DECIMETERS, DUT_METERS_CENTIMETERS,
        DUT_AMPERES, DUT_MILLIAMPERES, DUT_KILOAMPERES, DUT_VOLTS, DUT_KILOVOLTS, DUT_CELSIUS,
    }

    public enum UnitSymbolType
    {
        UST_NONE, UST_M, UST_MM, UST_A, UST_MA, UST_KA, UST_V, UST_KV, UST_DEGREE_C,
    }

    public class Units
    {
        private readonly Dictionary<UnitType, FormatOptions> options = new Dictionary<UnitType, FormatOptions>
        {
            [UnitType.UT_Number] = new FormatOptions(DisplayUnitType.DUT_GENERAL),
            [UnitType.UT_Length] = new FormatOptions(DisplayUnitType.DUT_METERS) { Accuracy = 0.01 },
            [UnitType.UT_Electrical_Current] = new FormatOptions(DisplayUnitType.DUT_AMPERES),
            [UnitType.UT_Electrical_Potential] = new FormatOptions(DisplayUnitType.DUT_VOLTS),
            [UnitType.UT_Electrical_Temperature] = new FormatOptions(DisplayUnitType.DUT_CELSIUS),
        };

        /// <summary>Metric units: lengths in metres.</summary>
        public Units() { }

        internal Units(Units other)
        {
            foreach (var pair in other.options) options[pair.Key] = new FormatOptions(pair.Value);
        }

        public FormatOptions GetFormatOptions(UnitType unitType) =>
            options.TryGetValue(unitType, out var value) ? new FormatOptions(value) : throw new ArgumentException("Unknown unit type.");

        public void SetFormatOptions(UnitType unitType, FormatOptions value)
        {
            if (value.UseDefault || !value.IsValidForUnitType(unitType)) throw new ArgumentException("The format options are not valid for the unit type.");
            options[unitType] = new FormatOptions(value);
        }
    }

    /// <summary>While UseDefault is on, the options follow the project's and cannot be changed.</summary>
    public class FormatOptions
    {
        private DisplayUnitType displayUnits;
        private UnitSymbolType unitSymbol;
        private double accuracy = 1;

        public FormatOptions(DisplayUnitType displayUnits) { this.displayUnits = displayUnits; }

        public FormatOptions(FormatOptions other)
        {
            UseDefault = other.UseDefault;
            displayUnits = other.displayUnits;
            unitSymbol = other.unitSymbol;
            accuracy = other.accuracy;
        }

        public bool UseDefault { get; set; }

        public DisplayUnitType DisplayUnits { get => displayUnits; set => displayUnits = Custom(value); }
        public UnitSymbolType UnitSymbol { get => unitSymbol; set => unitSymbol = Custom(value); }
        public double Accuracy { get => accuracy; set => accuracy = value > 0 ? Custom(value) : throw new ArgumentException("Accuracy must be positive."); }

        /// <summary>True when the display units measure the given unit type.</summary>
        public bool IsValidForUnitType(UnitType unitType) => UnitUtils.UnitTypeOf(displayUnits) == unitType;

        private T Custom<T>(T value) => UseDefault ? throw new InvalidOperationException("The options use the project default.") : value;
    }

    public static class UnitUtils
    {
        // Display unit: its unit type, how many display units make one internal unit, and an offset.
        private static readonly Dictionary<DisplayUnitType, Tuple<UnitType, double, double>> table = new Dictionary<DisplayUnitType, Tuple<UnitType, double, double>>
        {
            [DisplayUnitType.DUT_GENERAL] = Tuple.Create(UnitType.UT_Number, 1d, 0d),
            [DisplayUnitType.DUT_DECIMAL_FEET] = Tuple.Create(UnitType.UT_Length, 1d, 0d),
            [DisplayUnitType.DUT_METERS] = Tuple.Create(UnitType.UT_Length, 0.3048, 0d),
            [DisplayUnitType.DUT_METERS_CENTIMETERS] = Tuple.Create(UnitType.UT_Length, 0.3048, 0d),
            [DisplayUnitType.DUT_DECIMETERS] = Tuple.Create(UnitType.UT_Length, 3.048, 0d),
            [DisplayUnitType.DUT_CENTIMETERS] = Tuple.Create(UnitType.UT_Length, 30.48, 0d),
            [DisplayUnitType.DUT_MILLIMETERS] = Tuple.Create(UnitType.UT_Length, 304.8, 0d),
            [DisplayUnitType.DUT_AMPERES] = Tuple.Create(UnitType.UT_Electrical_Current, 1d, 0d),
            [DisplayUnitType.DUT_MILLIAMPERES] = Tuple.Create(UnitType.UT_Electrical_Current, 1000d, 0d),
            [DisplayUnitType.DUT_KILOAMPERES] = Tuple.Create(UnitType.UT_Electrical_Current, 0.001, 0d),
            [DisplayUnitType.DUT_VOLTS] = Tuple.Create(UnitType.UT_Electrical_Potential, 1d, 0d),
            [DisplayUnitType.DUT_KILOVOLTS] = Tuple.Create(UnitType.UT_Electrical_Potential, 0.001, 0d),
            [DisplayUnitType.DUT_CELSIUS] = Tuple.Create(UnitType.UT_Electrical_Temperature, 1d, -273.15),
        };

        internal static UnitType UnitTypeOf(DisplayUnitType displayUnits) =>
            table.TryGetValue(displayUnits, out var unit) ? unit.Item1 : UnitType.UT_Undefined;

        public static double ConvertFromInternalUnits(double value, DisplayUnitType displayUnits) =>
            table.TryGetValue(displayUnits, out var unit) ? value * unit.Item2 + unit.Item3 : throw new ArgumentException("Invalid display unit.");

        public static double ConvertToInternalUnits(double value, DisplayUnitType displayUnits) =>
            table.TryGetValue(displayUnits, out var unit) ? (value - unit.Item3) / unit.Item2 : throw new ArgumentException("Invalid display unit.");
    }

    public static class LabelUtils
    {
        private static readonly Dictionary<UnitSymbolType, string> symbols = new Dictionary<UnitSymbolType, string>
        {
            [UnitSymbolType.UST_NONE] = "", [UnitSymbolType.UST_M] = "m", [UnitSymbolType.UST_MM] = "mm",
            [UnitSymbolType.UST_A] = "A", [UnitSymbolType.UST_MA] = "mA", [UnitSymbolType.UST_KA] = "kA",
            [UnitSymbolType.UST_V] = "V", [UnitSymbolType.UST_KV] = "kV", [UnitSymbolType.UST_DEGREE_C] = "°C",
        };

        public static string GetLabelFor(UnitSymbolType symbol) => symbols[symbol];

        /// <summary>RBS_ELEC_PANEL_NAME reads as "Rbs Elec Panel Name".</summary>
        public static string GetLabelFor(BuiltInParameter parameter) =>
            string.Join(" ", parameter.ToString().Split('_').Select(w => w.Substring(0, 1) + w.Substring(1).ToLowerInvariant()));
    }
}
