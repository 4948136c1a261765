/*
 * Units: the factors and label read from the document's display units, and the SetTheUnit presets
 * (UtilUnits.TheUnit and UnitSymbols.UnitSymbol) applied to format options and schedule fields.
 */
using System;
using Autodesk.Revit.DB;
using Xunit;
using zalrator.WireInConduit.Extensions;
using zalrator.WireInConduit.Extensions.Parameters;

namespace zalrator.WireInConduit.Tests
{
    /// <summary>
    /// Checks unit conversion factors and labels, and the SetTheUnit presets, on a document that
    /// has a transaction started in the constructor. One test changes the document's length and
    /// current display units and expects the factors and labels to follow the change. The other
    /// tests apply presets either to loose format options or to schedule fields made by
    /// LengthField. xUnit makes a new instance for each test, so the document and the schedule
    /// built on first use belong to that one test.
    /// </summary>
    public class UnitTests
    {
        private readonly Document document = new Document();

        public UnitTests()
        {
            new Transaction(document).Start();
        }

        /// <summary>
        /// The schedule is built on the first LengthField call; later calls in the same test add
        /// fields to it.
        /// </summary>
        private ViewSchedule schedule;

        private ScheduleField LengthField()
        {
            schedule = schedule ?? ViewSchedule.CreateSchedule(document, new ElementId(BuiltInCategory.OST_ElectricalCircuit));
            // Each call adds another instance field for circuit length.
            return schedule.Definition.AddField(ScheduleFieldType.Instance, new ElementId(BuiltInParameter.RBS_ELEC_CIRCUIT_LENGTH_PARAM));
        }

        [Fact]
        public void FactorsAndLabelFollowTheDocumentsDisplayUnits()
        {
            var length = new ExternalDefinition("Length", ParameterType.Length, Guid.NewGuid());
            var current = new ExternalDefinition("Current", ParameterType.ElectricalCurrent, Guid.NewGuid());
            // Revit stores length in feet, so a factor of 0.3048 means the document shows metres;
            // current gives a factor of 1 before any change.
            Assert.Equal(0.3048, UtilUnits.UnitsConvertFactorLength(document), 12);
            Assert.Equal(1.0, UtilUnits.UnitsConvertFactor(document, current), 12);

            var units = document.GetUnits();
            // Length is switched to millimetres by hand, while current goes through the mA preset.
            var millimetres = units.GetFormatOptions(UnitType.UT_Length);
            millimetres.DisplayUnits = DisplayUnitType.DUT_MILLIMETERS;
            millimetres.UnitSymbol = UnitSymbolType.UST_MM;
            units.SetFormatOptions(UnitType.UT_Length, millimetres);
            var milliamperes = units.GetFormatOptions(UnitType.UT_Electrical_Current);
            milliamperes.SetTheUnit(UnitSymbols.Current_mA);
            units.SetFormatOptions(UnitType.UT_Electrical_Current, milliamperes);
            document.SetUnits(units);

            // One foot is 304.8 mm, so both length factors become 304.8, and milliamperes give
            // 1000.
            Assert.Equal(304.8, UtilUnits.UnitsConvertFactorLength(document), 12);
            Assert.Equal(304.8, UtilUnits.UnitsConvertFactor(document, length), 12);
            Assert.Equal(1000, UtilUnits.UnitsConvertFactor(document, current), 12);
            // The labels are the unit symbols just set.
            Assert.Equal("mm", UtilUnits.UnitsConvertLabel(document, length));
            Assert.Equal("mA", UtilUnits.UnitsConvertLabel(document, current));
        }

        [Fact]
        public void SetTheUnitAppliesAPresetToFormatOptionsThatFollowTheProjectDefault()
        {
            // UseDefault true means the options follow the project, so applying a preset must turn
            // it off and set the unit, the symbol and the accuracy.
            var format = new FormatOptions(DisplayUnitType.DUT_MILLIAMPERES) { UseDefault = true };
            format.SetTheUnit(UtilUnits.Current_A02);
            Assert.False(format.UseDefault);
            Assert.Equal(DisplayUnitType.DUT_AMPERES, format.DisplayUnits);
            Assert.Equal(UnitSymbolType.UST_A, format.UnitSymbol);
            Assert.Equal(0.01, format.Accuracy);

            format = new FormatOptions(DisplayUnitType.DUT_MILLIMETERS) { UseDefault = true };
            // A UnitSymbols preset has the same effect as a UtilUnits.TheUnit preset.
            format.SetTheUnit(UnitSymbols.Meter_M02);
            Assert.False(format.UseDefault);
            Assert.Equal(DisplayUnitType.DUT_METERS, format.DisplayUnits);
            Assert.Equal(UnitSymbolType.UST_M, format.UnitSymbol);
            Assert.Equal(0.01, format.Accuracy);
        }

        [Fact]
        public void SetTheUnitWritesThePresetBackToAScheduleField()
        {
            var first = LengthField();
            var second = LengthField();

            // SetTheUnit on a field returns the field itself and writes the preset into the
            // field's options.
            Assert.Same(first, first.SetTheUnit(UtilUnits.Meter_M));
            Assert.Same(second, second.SetTheUnit(UnitSymbols.Meter_M02));

            foreach (var format in new[] { first.GetFormatOptions(), second.GetFormatOptions() })
            {
                Assert.False(format.UseDefault);
                Assert.Equal(DisplayUnitType.DUT_METERS, format.DisplayUnits);
                Assert.Equal(UnitSymbolType.UST_M, format.UnitSymbol);
            }
            // Meter_M gives an accuracy of 1.
            Assert.Equal(1, first.GetFormatOptions().Accuracy);
        }

        [Fact]
        public void SetTheUnitLeavesTheOptionsAloneForAnotherSpecOrANullPreset()
        {
            var field = LengthField();
            // A current preset on a length field changes nothing, and neither does a null preset
            // of either kind, whether applied to the field or to its options.
            Assert.Same(field, field.SetTheUnit(UtilUnits.Current_A));
            Assert.Same(field, field.SetTheUnit(UnitSymbols.Current_A));
            Assert.Same(field, field.SetTheUnit((UtilUnits.TheUnit)null));
            Assert.Same(field, field.SetTheUnit((UnitSymbol)null));
            var format = field.GetFormatOptions();
            format.SetTheUnit((UtilUnits.TheUnit)null);
            format.SetTheUnit((UnitSymbol)null);

            // The options stay at the document default: UseDefault true, metres, no symbol and an
            // accuracy of 0.01.
            Assert.True(format.UseDefault);
            Assert.Equal(DisplayUnitType.DUT_METERS, format.DisplayUnits);
            Assert.Equal(UnitSymbolType.UST_NONE, format.UnitSymbol);
            Assert.Equal(0.01, format.Accuracy);
        }
    }
}
