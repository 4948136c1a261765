/*
 * The add-in's helpers: schedule fields (add, find, move, style, units, colours, header, highlight,
 * cell log), drafting views and the UI's views, HSL colours, the ground flags of wire types and
 * circuits, linked elements, embedded resources, reflection look-ups, element sets, in-place
 * sorting of observable collections and fire-and-forget tasks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using App;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using ManifestResources;
using Resources;
using WireInConduit.Example;
using Xunit;
using zalrator.Revit.ExtensibleParameter;
using zalrator.Revit.ExtensibleParameter.Services;
using zalrator.WireInConduit.Revit.Commands;
using zalrator.WireInConduit.Revit.Electrical.MaterialSize;
using zalrator.WireInConduit.Revit.Extensions;
using static Autodesk.Revit.DB.BuiltInCategory;
using static Autodesk.Revit.DB.BuiltInParameter;
using static Autodesk.Revit.DB.ScheduleFieldDisplayType;
using static Autodesk.Revit.DB.ScheduleFieldType;
using static Autodesk.Revit.DB.ScheduleHorizontalAlignment;
using Color = System.Drawing.Color;

namespace zalrator.WireInConduit.Tests
{
    /// <summary>Tests that read the console run alone, so no other test writes into what they capture.</summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class HelpersConsoleCollection
    {
        /// <summary>
        /// The [Collection] attributes use this name, and the definition turns off parallel runs,
        /// so console capture in one test never sees another's output.
        /// </summary>
        public const string Name = "helpers console output";

        /// <summary>
        /// Console.Out is swapped for a StringWriter only while the action runs and is put back in
        /// finally, even if the action throws. Output is split on the writer's newline with empty
        /// entries removed, so blank lines are not counted.
        /// </summary>
        internal static string[] Lines(Action action)
        {
            var writer = new StringWriter();
            var old = Console.Out;
            Console.SetOut(writer);
            try { action(); }
            finally { Console.SetOut(old); }
            return writer.ToString().Split(new[] { writer.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    public class HelperTests
    {
        /// <summary>
        /// Circuit length and apparent current are the two parameters the schedule tests add as
        /// instance fields.
        /// </summary>
        private static readonly ElementId LengthId = new ElementId(RBS_ELEC_CIRCUIT_LENGTH_PARAM);
        private static readonly ElementId CurrentId = new ElementId(RBS_ELEC_APPARENT_CURRENT_PARAM);
        private readonly StandInModel model = new StandInModel();

        private Document Doc => model.Document;

        /// <summary>
        /// Every schedule here lists electrical circuits.
        /// </summary>
        private ViewSchedule Schedule() => ViewSchedule.CreateSchedule(Doc, new ElementId(OST_ElectricalCircuit));

        /// <summary>
        /// Field ids are shown in display order. Fields get ids 0, 1, 2 in the order they were
        /// added, so "1,2,0" means the first-added field is now last.
        /// </summary>
        private static string Order(ScheduleDefinition definition) => string.Join(",", definition.GetFieldOrder().Select(id => id.IntegerValue));

        /// <summary>
        /// The override flag and the three channels are compared as one tuple, so a failure shows
        /// all four values together.
        /// </summary>
        private static void AssertBackground(ScheduleField field, byte red, byte green, byte blue)
        {
            var style = field.GetStyle();
            var color = style.BackgroundColor;
            Assert.Equal((true, red, green, blue), (style.GetCellStyleOverrideOptions().BackgroundColor, color.Red, color.Green, color.Blue));
        }

        /// <summary>
        /// Binding to the Views category gives drafting views the parameter.
        /// </summary>
        private void Bind(string name, ParameterType type) =>
            new SharedParameterService().Create(Doc, new SharedParameterSetting { Name = name, Type = type, Categories = new[] { OST_Views } });

        [Fact]
        public void ScheduleFieldsAreAddedCentredWithTheirHeadingOrNullWhenRefused()
        {
            var definition = Schedule().Definition;
            // Both adders centre the field. The circuit length field shows Totals, while the panel
            // name field below stays Standard.
            var count = definition.AddFieldWithHeading(Count, "Qty");
            var length = definition.AddParameterField(Instance, LengthId, "Length");

            Assert.Equal(("Qty", Center), (count.ColumnHeading, count.HorizontalAlignment));
            Assert.Equal(("Length", Center, Totals), (length.ColumnHeading, length.HorizontalAlignment, length.DisplayType));
            // With no heading given, the field keeps its default name.
            Assert.Equal("Count", definition.AddFieldWithHeading(Count).ColumnHeading);
            Assert.Equal(Standard, definition.AddParameterField(Instance, new ElementId(RBS_ELEC_PANEL_NAME)).DisplayType);
            // A field of the wrong kind is refused and gives null, not an exception: an instance
            // field with no parameter, or a count field with one.
            Assert.Null(definition.AddFieldWithHeading(Instance, "Length"));
            Assert.Null(definition.AddParameterField(Count, LengthId));
        }

        [Fact]
        public void ScheduleFieldsAreFoundInDisplayOrderByTypeParameterIdAndName()
        {
            var definition = Schedule().Definition;
            var count = definition.AddFieldWithHeading(Count);
            var length = definition.AddParameterField(Instance, LengthId);
            // Moving current to the front makes it the first instance field in display order,
            // ahead of length.
            var current = definition.AddParameterField(Instance, CurrentId).MoveFieldToIndex(0);

            // FindFieldByType returns the first match in display order, so current wins over
            // length.
            Assert.Same(current, definition.FindFieldByType(Instance));
            // The count field has no parameter, so the invalid id matches it.
            Assert.Same(count, definition.FindFieldByParameterId(ElementId.InvalidElementId));
            Assert.Same(length, definition.FindFieldByParameterId(LengthId));
            Assert.Same(length, definition.FindFieldByName(length.GetName()));
            Assert.Null(definition.FindFieldByType(ScheduleFieldType.ElementType));
            Assert.Null(definition.FindFieldByParameterId(new ElementId(RBS_ELEC_PANEL_NAME)));
            Assert.Null(definition.FindFieldByName("Missing"));
        }

        [Fact]
        public void ScheduleFieldsMoveToAPositionOrIndexClampedToTheEnd()
        {
            var definition = Schedule().Definition;
            definition.AddFieldWithHeading(Count);
            var length = definition.AddParameterField(Instance, LengthId);
            var current = definition.AddParameterField(Instance, CurrentId);

            // Position 5 is past the three fields and is clamped to the end, so Count moves last.
            definition.MoveFieldToPosition("Count", 5);
            Assert.Equal("1,2,0", Order(definition));
            // An unknown field name leaves the order unchanged.
            definition.MoveFieldToPosition("Missing", 0);
            Assert.Equal("1,2,0", Order(definition));
            current.MoveFieldToIndex(0);
            Assert.Equal("2,1,0", Order(definition));
            // Index 9 is clamped too, so length moves to the end.
            length.MoveFieldToIndex(9);
            Assert.Equal("2,0,1", Order(definition));
        }

        [Fact]
        public void ScheduleFieldSettersChainOnTheSameField()
        {
            var field = Schedule().Definition.AddParameterField(Instance, LengthId);

            // Every setter returns the same field, so calls can be chained.
            Assert.Same(field, field.SetHeading("L").Hide().SetColumnWidthMm(304.8).SetAlignment(Right));
            Assert.Equal(("L", true, Right), (field.ColumnHeading, field.IsHidden, field.HorizontalAlignment));
            // Widths are given in millimetres but stored in feet, so 304.8 mm reads back as 1.
            Assert.Equal(1, field.GridColumnWidth, 9);
            // Called with no argument, SetAlignment centres the field.
            Assert.Equal(Center, field.SetAlignment().HorizontalAlignment);
            Assert.Equal(LabelUtils.GetLabelFor(RBS_ELEC_PANEL_NAME), field.SetHeadingFromParameter(RBS_ELEC_PANEL_NAME).ColumnHeading);
            Assert.Equal("Lighting Fixtures", field.SetHeadingFromCategory(OST_LightingFixtures).ColumnHeading);
            // A category that can't be looked up leaves the heading as it was.
            Assert.Equal("Lighting Fixtures", field.SetHeadingFromCategory(BuiltInCategory.INVALID).ColumnHeading);
        }

        [Fact]
        public void NormalizeLengthUnitsTurnsOnlyADefaultMetricLengthIntoMetres()
        {
            // The project's length unit is set to millimetres, a metric default.
            var units = Doc.GetUnits();
            units.SetFormatOptions(UnitType.UT_Length, new FormatOptions(DisplayUnitType.DUT_MILLIMETERS));
            Doc.SetUnits(units);
            var definition = Schedule().Definition;
            var own = definition.AddParameterField(Instance, LengthId);
            own.SetFormatOptions(new FormatOptions(DisplayUnitType.DUT_CENTIMETERS));

            // A length field on the default format is switched to metres with accuracy 0.01 and
            // the m symbol.
            var metres = definition.AddParameterField(Instance, LengthId).NormalizeLengthUnits().GetFormatOptions();
            Assert.Equal((false, DisplayUnitType.DUT_METERS, 0.01, UnitSymbolType.UST_M), (metres.UseDefault, metres.DisplayUnits, metres.Accuracy, metres.UnitSymbol));
            // A field with its own format, here centimetres, is left as it is.
            Assert.Equal(DisplayUnitType.DUT_CENTIMETERS, own.NormalizeLengthUnits().GetFormatOptions().DisplayUnits);
            // A field that is not a length keeps the default format.
            Assert.True(definition.AddParameterField(Instance, CurrentId).NormalizeLengthUnits().GetFormatOptions().UseDefault);
            units.SetFormatOptions(UnitType.UT_Length, new FormatOptions(DisplayUnitType.DUT_DECIMAL_FEET));
            Doc.SetUnits(units);
            // Once the project length is decimal feet, length fields are not changed either.
            Assert.True(definition.AddParameterField(Instance, LengthId).NormalizeLengthUnits().GetFormatOptions().UseDefault);
        }

        [Fact]
        public void BackgroundColoursSetTheOverrideAndAFailureLeavesTheStyle()
        {
            var field = Schedule().Definition.AddParameterField(Instance, LengthId);

            // The plain background is grey 221, and dark blue raises only the blue channel to 238.
            AssertBackground(field.SetBackgroundColor(), 221, 221, 221);
            AssertBackground(field.SetDarkBlueBackground(), 221, 221, 238);
            // After the commit there is no open transaction, so setting red fails. The field is
            // still returned and the dark blue style stays.
            model.Commit();
            Assert.Same(field, field.SetRedBackground());
            AssertBackground(field, 221, 221, 238);
        }

        [Fact]
        public void HeaderTextAndFieldHighlightWriteTheSchedule()
        {
            var schedule = Schedule();
            schedule.Definition.AddFieldWithHeading(Count);
            var length = schedule.Definition.AddParameterField(Instance, LengthId).MoveFieldToIndex(0);

            // The header text goes into the header section's first cell.
            schedule.SetHeaderText("Circuits");
            // The index counts display order, so 0 picks length, which was moved to the front, and
            // gives it 238, 238, 255.
            schedule.SetFieldHighlight(0);

            Assert.Equal("Circuits", schedule.GetTableData().GetSectionData(SectionType.Header).GetCellText(0, 0));
            AssertBackground(length, 238, 238, 255);
            // With two fields, index 2 is out of range and throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => schedule.SetFieldHighlight(2));
        }

        [Fact]
        public void FindOrCreateDraftingViewCreatesOnceThenFindsByExactName()
        {
            // The shared parameter is bound before the view exists so the new view carries it.
            Bind("Author", ParameterType.Text);

            var view = Doc.FindOrCreateDraftingView("Legend");

            Assert.Equal(("Legend", 50), (view.Name, view.Scale));
            // The new view's Author parameter is filled from the add-in's string table.
            Assert.Equal(StringTable.GetString87(), view.LookupParameter("Author").AsString());
            Assert.Same(view, Doc.FindOrCreateDraftingView("Legend"));
            // Names must match exactly, case included, so "legend" makes a new view.
            Assert.NotSame(view, Doc.FindOrCreateDraftingView("legend"));
        }

        [Fact]
        public void CreateDraftingViewAppliesItsSettingsAndNeedsADraftingType()
        {
            // With no arguments a drafting view is Electrical and Coarse; both kinds get scale 50
            // and a crop box of ±100 in plan and ±50 in height.
            var view = Doc.CreateDraftingView(ViewDiscipline.Mechanical, ViewDetailLevel.Fine);
            var plain = Doc.CreateDraftingView();

            Assert.Equal((ViewDiscipline.Mechanical, 50, ViewDetailLevel.Fine), (view.Discipline, view.Scale, view.DetailLevel));
            Assert.Equal((ViewDiscipline.Electrical, ViewDetailLevel.Coarse), (plain.Discipline, plain.DetailLevel));
            Assert.True(view.CropBox.Min.IsAlmostEqualTo(new XYZ(-100, -100, -50)) && view.CropBox.Max.IsAlmostEqualTo(new XYZ(100, 100, 50)));
            var empty = new Document();
            // A transaction is started so that the failure comes from the empty document having no
            // drafting view type.
            new Transaction(empty).Start();
            Assert.Throws<InvalidOperationException>(() => empty.CreateDraftingView());
        }

        [Fact]
        public void DeleteElementsOfCategoryDeletesOnlyThatCategoryInTheView()
        {
            // The category argument is left out, and only the generic annotation owned by this
            // view is deleted.
            var view = Doc.CreateDraftingView();
            var note = new Element(Doc, OST_GenericAnnotation, view);
            // A wire in the same view, an annotation in another view and an annotation owned by no
            // view must all survive.
            var kept = new[] { new Element(Doc, OST_Wire, view), new Element(Doc, OST_GenericAnnotation, Doc.CreateDraftingView()), new Element(Doc, OST_GenericAnnotation) };

            view.DeleteElementsOfCategory();

            Assert.Null(Doc.GetElement(note.Id));
            Assert.All(kept, element => Assert.Same(element, Doc.GetElement(element.Id)));
        }

        [Fact]
        public void SetLeadingStringParametersWritesTheFirstTwoNonBuiltInStrings()
        {
            // Parameters are bound in the order A, N, B, C, and that order decides which ones
            // count as leading.
            Bind("A", ParameterType.Text);
            Bind("N", ParameterType.Number);
            Bind("B", ParameterType.Text);
            Bind("C", ParameterType.Text);
            var view = Doc.CreateDraftingView();
            var builtIn = view.AddParameter(RBS_ELEC_PANEL_NAME, StorageType.String);

            // The number N and the built-in string are skipped, so the two values go to A and B
            // and C stays null.
            view.SetLeadingStringParameters("first", "second");

            Assert.Null(builtIn.AsString());
            Assert.False(view.LookupParameter("N").HasValue);
            Assert.Equal(new[] { "first", "second", null }, new[] { "A", "B", "C" }.Select(name => view.LookupParameter(name).AsString()));
        }

        [Fact]
        public void GetPrimaryViewResolvesADependentView()
        {
            var view = Doc.CreateDraftingView();
            // A dependent copy resolves to the view it was made from, and a view that is not
            // dependent resolves to itself.
            var dependent = (View)Doc.GetElement(view.Duplicate(ViewDuplicateOption.AsDependent));

            Assert.Same(view, dependent.GetPrimaryView());
            Assert.Same(view, view.GetPrimaryView());
        }

        [Fact]
        public void ViewsAreActivatedOutsideTransactionsAndTabsClosedBeforeTheIdleSwitch()
        {
            var ui = new UIDocument(Doc);
            var view = Doc.CreateDraftingView();
            // Switching views during an open transaction is ignored, so no view becomes active
            // until after the commit.
            ui.SetActiveView(view);
            Assert.Null(ui.ActiveView);
            model.Commit();
            ui.SetActiveView(model.Plan);
            ui.SetActiveView(view);
            Assert.Same(view, ui.ActiveView);

            // Other tabs close right away, but the switch waits for the idle event, so the current
            // view stays active until Idle runs.
            ui.ActivateViewAndCloseTabs(model.Plan);
            Assert.Equal(new[] { view.Id }, ui.GetOpenUIViews().Select(v => v.ViewId));
            Assert.Same(view, ui.ActiveView);
            new UIApplication(ui).Idle();
            Assert.Same(model.Plan, ui.ActiveView);
            ui.ActivateViewAndCloseTabs(view);
            // Closing the last open view is refused; the refusal is swallowed.
            ui.ActivateViewAndCloseTabs(model.Plan);
            Assert.Equal(new[] { model.Plan.Id }, ui.GetOpenUIViews().Select(v => v.ViewId));
        }

        /// <summary>
        /// ToArgb returns a signed int, and casting to uint lets it compare with the hex literals.
        /// </summary>
        private static uint Argb(Color color) => (uint)color.ToArgb();

        /// <summary>
        /// At full saturation and half lightness each 60-degree sector gives a half channel of
        /// 0x80: hue 30 gives X = 0.5, or 127.5, rounded to 0x80. Hue 360 wraps back to red, and
        /// zero saturation gives grey 0x80. For hue 0, S 0.4, L 0.75: C = 0.5 × 0.4 = 0.2 and m =
        /// 0.65, so red = 0.85 → 0xD9 and the others 0.65 → 0xA6.
        /// </summary>
        [Theory]
        [InlineData(30, 1, 0.5f, 0xFF8000u)]
        [InlineData(90, 1, 0.5f, 0x80FF00u)]
        [InlineData(150, 1, 0.5f, 0x00FF80u)]
        [InlineData(210, 1, 0.5f, 0x0080FFu)]
        [InlineData(270, 1, 0.5f, 0x8000FFu)]
        [InlineData(330, 1, 0.5f, 0xFF0080u)]
        [InlineData(360, 1, 0.5f, 0xFF0000u)]
        [InlineData(200, 0, 0.5f, 0x808080u)]
        [InlineData(0, 0.4f, 0.75f, 0xD9A6A6u)]
        public void FromHslGivesEachHueSectorGreyAndPaleTintsTheirChannels(float hue, float saturation, float lightness, uint rgb)
        {
            // The alpha argument 7 ends up in the top byte.
            Assert.Equal(0x07000000u | rgb, Argb(ColorExtension.FromHsl(7, hue, saturation, lightness)));
        }

        [Theory]
        [InlineData(-1, 0, 0, 0)]
        [InlineData(0, 360.5f, 0, 0)]
        [InlineData(0, 0, 1.1f, 0)]
        [InlineData(0, 0, 0, -0.1f)]
        public void FromHslRefusesValuesOutOfRange(int alpha, float hue, float saturation, float lightness)
        {
            // Each row puts one argument just out of range: alpha below 0, hue above 360, or
            // saturation or lightness outside 0 to 1.
            Assert.Throws<ArgumentOutOfRangeException>(() => ColorExtension.FromHsl(alpha, hue, saturation, lightness));
        }

        [Fact]
        public void SetHslLightenAndDarkenKeepAlphaAndClampLightness()
        {
            var red = Color.FromArgb(200, 255, 0, 0);

            // setHsl replaces alpha with 9. Hue 200 falls in the 180–240 sector, where X = 1 −
            // |3.33 mod 2 − 1| ≈ 0.667 → 0xAA, giving 00AAFF.
            Assert.Equal(0x0900AAFFu, Argb(red.setHsl(9, 200, 1, 0.5)));
            // Lighten and Darken keep red's alpha of 200 (0xC8). Lightening by 0.5 gives FF8080,
            // lightness 0.75.
            Assert.Equal(0xC8FF8080u, Argb(red.Lighten(0.5f)));
            // A large amount clamps lightness: Lighten(3) gives white and Darken(2) gives black.
            Assert.Equal(0xC8FFFFFFu, Argb(red.Lighten(3)));
            Assert.Equal(0xFF1A1A1Au, Argb(Color.Black.Lighten(0.5f)));
            Assert.Equal(0xC8800000u, Argb(red.Darken(0.5f)));
            Assert.Equal(0xC8000000u, Argb(red.Darken(2)));
        }

        /// <summary>
        /// The tag material and the four ground flags are read together so one tuple check covers
        /// them all.
        /// </summary>
        private static (string, bool, bool, bool, bool) Flags(WireType w) =>
            (w.TagMaterialNameParameter(), w.GroundLightingFixturesParameter(), w.GroundLightingDevicesParameter(), w.GroundElectricalFixturesParameter(), w.GroundElectricalEquipmentParameter());

        [Fact]
        public void WireTypeGroundFlagsAndTagMaterialAreReadAndWritten()
        {
            // The shared parameters must exist before the wire type flags can be stored.
            SharedParameters.CreateMissing(Doc);
            var wireType = model.WireType("Cu");
            WireType none = null;

            // The material name is stored trimmed, so "  Copper " reads back as "Copper".
            wireType.TagMaterialNameParameter("  Copper ");
            wireType.GroundLightingFixturesParameter(true);
            wireType.GroundLightingDevicesParameter(true);
            wireType.GroundElectricalEquipmentParameter(true);
            // Writing false clears the flag set on the line above.
            wireType.GroundLightingDevicesParameter(false);
            // Setters on a null wire type do nothing and do not throw.
            none.TagMaterialNameParameter("Copper");
            none.GroundLightingFixturesParameter(true);

            Assert.Equal(("Copper", true, false, false, true), Flags(wireType));
            wireType.GroundElectricalFixturesParameter(true);
            Assert.True(wireType.GroundElectricalFixturesParameter());
            // A null wire type reads as an empty name, false for both lighting flags and true for
            // electrical fixtures and equipment.
            Assert.Equal(("", false, false, true, true), Flags(none));
        }

        [Fact]
        public void HasGroundParameterOrsTheFlagsOfTheCircuitsElementCategories()
        {
            SharedParameters.CreateMissing(Doc);
            var wireType = model.WireType("Cu");
            wireType.GroundLightingDevicesParameter(true);
            wireType.GroundElectricalFixturesParameter(true);
            // Each circuit gets one load instance per category given, and all circuits share the
            // wire type whose flags were set above.
            ElectricalSystem Circuit(params BuiltInCategory[] categories)
            {
                var loads = categories.Select(category => model.Instance(category, category.ToString()).Id).ToList();
                var circuit = ElectricalSystem.Create(Doc, loads, ElectricalSystemType.PowerBalanced);
                circuit.WireType = wireType;
                return circuit;
            }

            // Only the lighting devices and electrical fixtures flags are set, so only circuits
            // with those loads report ground.
            Assert.Equal(new[] { false, true, true, false }, new[] { OST_LightingFixtures, OST_LightingDevices, OST_ElectricalFixtures, OST_ElectricalEquipment }.Select(c => Circuit(c).HasGroundParameter()));
            // One flagged category among the loads is enough.
            Assert.True(Circuit(OST_LightingFixtures, OST_ElectricalFixtures).HasGroundParameter());
            // A circuit with no loads reports no ground.
            Assert.False(Circuit().HasGroundParameter());
            var noWireType = Circuit(OST_ElectricalFixtures);
            // Without a wire type an electrical fixtures circuit still reports ground, and setting
            // the ground conductor count to 0 turns that off.
            noWireType.WireType = null;
            Assert.True(noWireType.HasGroundParameter());
            noWireType.GroundConductorsNumber = 0;
            Assert.False(noWireType.HasGroundParameter());
        }

        [Fact]
        public void ManifestResourcesAreFoundByCaseInsensitiveSuffixAndTheSizeTableDeserializes()
        {
            var assembly = typeof(MaterialSizeDatas).Assembly;

            // The lookup matches the end of the resource name and ignores case.
            Assert.EndsWith("MaterialSize.json", assembly.FindResourceName("materialsize.JSON"));
            using (var png = assembly.OpenResourceStream("Logo.png"))
            {
                // The first four bytes are checked against the PNG signature to show the stream is
                // the real file.
                var signature = new byte[4];
                png.Read(signature, 0, 4);
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, signature);
            }
            // A missing resource gives null from all three look-ups, not an exception.
            Assert.Null(assembly.FindResourceName("Missing.txt"));
            Assert.Null(assembly.OpenResourceStream("Missing.txt"));
            Assert.Null(assembly.ReadResourceText("Missing.txt"));
            // The first table entry is copper, and its 2.5 size has 24 under B1.
            var copper = MaterialSizeDatas.Deserialize(assembly.ReadResourceText("MaterialSize.json"))[0];
            Assert.Equal(("Copper", "70", "PVC", 6), (copper.Material, copper.Temperature, copper.Insulation, copper.Sizes.Count));
            Assert.Equal(24, copper.Sizes.Single(size => size.Size == "2.5").Values["B1"]);
            // The shared list is what the resource loader gives (null here, where its name is hidden).
            Assert.Equal(MaterialSizeDatas.LoadFromResource()?.Count, MaterialSizeDatas.Instance?.Count);
        }

        /// <summary>
        /// Derived hides Value with new, so a plain GetProperty("Value") on it would be ambiguous.
        /// </summary>
        private class Base { public int Value => 1; }

        private class Derived : Base { public new string Value => ""; }

        [Fact]
        public void ReflectionLookUpsFallBackToTheFirstOfAmbiguousMembers()
        {
            Assert.Equal(typeof(string).GetProperty("Length"), typeof(string).GetPropertyInfo("Length"));
            // For ambiguous names the helper returns the first match in reflection order, for
            // properties and for overloads such as Substring.
            Assert.Equal(typeof(Derived).GetProperties().First(p => p.Name == "Value"), typeof(Derived).GetPropertyInfo("Value"));
            Assert.Equal(typeof(string).GetMethods().First(m => m.Name == "Substring"), typeof(string).GetMethodInfo("Substring"));
            Assert.Null(typeof(string).GetPropertyInfo("Missing"));
            Assert.Null(typeof(string).GetMethodInfo("Missing"));
            Assert.Throws<ArgumentNullException>(() => typeof(string).GetPropertyInfo(null));
            Assert.Throws<ArgumentNullException>(() => typeof(string).GetMethodInfo(null));
        }

        [Fact]
        public void ElementSetsConvertBothWaysAndInsertAllReportsTheLastInsert()
        {
            var elements = Enumerable.Range(0, 3).Select(_ => new Element(Doc)).ToList();
            var set = new ElementSet();

            // InsertAll returns the result of the last insert: true when both new elements go in.
            Assert.True(set.InsertAll(elements.Take(2).ToList()));
            // The last insert is elements[0], which is already there, so the result is false even
            // though elements[2] was added.
            Assert.False(set.InsertAll(new List<Element> { elements[2], elements[0] }));
            // An empty list inserts nothing and gives false.
            Assert.False(set.InsertAll(new List<Element>()));
            // The set keeps insertion order and holds no duplicate.
            Assert.Equal(elements, set.ToElementList());
            Assert.Empty(new ElementSet().ToElementList());
        }

        [Fact]
        public void CollectionsAreSortedInPlaceWithMovesAndEqualKeysKeepTheirOrder()
        {
            var items = new ObservableCollection<string> { "cc", "a", "bb", "b" };
            var actions = new List<NotifyCollectionChangedAction>();
            items.CollectionChanged += (sender, e) => actions.Add(e.Action);

            // The sort is stable: "a" stays before "b", and "cc" before "bb", since each pair has
            // the same length.
            items.SortByKey(item => item.Length);
            Assert.Equal(new[] { "a", "b", "cc", "bb" }, items);
            items.SortByKeyDescending(item => item.Length);
            Assert.Equal(new[] { "cc", "bb", "a", "b" }, items);
            items.SortWith(string.CompareOrdinal);
            Assert.Equal(new[] { "a", "b", "bb", "cc" }, items);
            Assert.NotEmpty(actions);
            // Items are reordered only with Move notifications, never Reset or remove and add.
            Assert.All(actions, action => Assert.Equal(NotifyCollectionChangedAction.Move, action));

            // Duplicate values sort without losing or doubling items.
            var numbers = new ObservableCollection<int> { 5, 3, 9, 3, 1 };
            numbers.SortWith((a, b) => a.CompareTo(b));
            Assert.Equal(new[] { 1, 3, 3, 5, 9 }, numbers);
        }

        /// <summary>An async void method posts a fault that escapes it to its context, then reports its end.</summary>
        private class RecordingContext : SynchronizationContext
        {
            /// <summary>
            /// Ended is set by OperationCompleted, which lets the test wait for the async void
            /// method to finish.
            /// </summary>
            public readonly ManualResetEventSlim Ended = new ManualResetEventSlim();
            public Exception Escaped;

            /// <summary>
            /// Callbacks run inline, and any exception they throw is kept in Escaped instead of
            /// going further.
            /// </summary>
            public override void Post(SendOrPostCallback callback, object state)
            {
                try { callback(state); }
                catch (Exception e) { Escaped = e; }
            }

            public override void OperationCompleted() => Ended.Set();
        }

        [Fact]
        public void FireAndForgetLetsTheWorkRunAndKeepsItsFaultFromEscaping()
        {
            var context = new RecordingContext();
            var old = SynchronizationContext.Current;
            var ran = false;
            // The context is set only around the FireAndForget call, so the async void method
            // picks it up, and the old one is put back in finally.
            SynchronizationContext.SetSynchronizationContext(context);
            try { Task.Run(() => { ran = true; throw new InvalidOperationException(); }).FireAndForget(); }
            finally { SynchronizationContext.SetSynchronizationContext(old); }

            // The test waits up to five seconds for the method to report its end; false means it
            // never finished.
            Assert.True(context.Ended.Wait(5000));
            Assert.True(ran);
            // The task's exception must be handled inside, so nothing reaches the context.
            Assert.Null(context.Escaped);
        }
    }

    /// <summary>
    /// These tests read the console, so they join the collection that runs alone.
    /// </summary>
    [Collection(HelpersConsoleCollection.Name)]
    public class HelperConsoleTests
    {
        private readonly StandInModel model = new StandInModel();

        [Fact]
        public void LogSummaryCellOverridesWritesALinePerCell()
        {
            var schedule = ViewSchedule.CreateSchedule(model.Document, new ElementId(OST_ElectricalCircuit));
            schedule.Definition.AddFieldWithHeading(Count);
            schedule.Definition.AddParameterField(Instance, new ElementId(RBS_ELEC_CIRCUIT_LENGTH_PARAM));
            schedule.Definition.AddParameterField(Instance, new ElementId(RBS_ELEC_APPARENT_CURRENT_PARAM));
            var summary = schedule.GetTableData().GetSectionData(SectionType.Summary);

            // With three fields and one summary row, three lines are printed, one per cell.
            Assert.Equal(3, HelpersConsoleCollection.Lines(schedule.LogSummaryCellOverrides).Length);
            // Two more rows make three rows of three cells, so nine lines.
            summary.InsertRow(1);
            summary.InsertRow(1);
            Assert.Equal(9, HelpersConsoleCollection.Lines(schedule.LogSummaryCellOverrides).Length);
        }

        [Fact]
        public void GetLinkedElementIdFindsAnInstanceOfTheSameCategoryAtTheShiftedBox()
        {
            // The link document needs an open transaction before elements can be added to it.
            var linkDocument = new Document("Link");
            new Transaction(linkDocument).Start();
            Element Boxed(Element element, double x)
            {
                element.SetBoundingBox(new BoundingBoxXYZ { Min = new XYZ(x, 2, 0), Max = new XYZ(x + 1, 3, 1) });
                return element;
            }
            // At x = 6 the link holds only a type of the right category and an instance of the
            // wrong one, and neither may match.
            Boxed(new ElementType(linkDocument, "Lamp", OST_LightingFixtures), 6);
            Boxed(new Element(linkDocument, OST_ElectricalFixtures), 6);
            // This lighting fixture at 10 sits at 14 once the link's shift of 4 is applied, which
            // is away from the lamp.
            Boxed(new Element(linkDocument, OST_LightingFixtures), 10);
            var link = new RevitLinkInstance(model.Document, linkDocument, Transform.CreateTranslation(new XYZ(4, 0, 0)));
            var lamp = Boxed(new Element(model.Document, OST_LightingFixtures), 10);
            // Only an element that monitors the link is searched; the unmonitored one at the same
            // box gives null.
            lamp.MonitorLink(link.Id);

            Assert.Null(Boxed(new Element(model.Document, OST_LightingFixtures), 10).GetLinkedElementId());
            Assert.Null(lamp.GetLinkedElementId());
            // An instance of the right category at 6.5 lands at 10.5 after the shift, next to the
            // lamp's box at 10, and is returned with the link's id.
            var linked = Boxed(new Element(linkDocument, OST_LightingFixtures), 6.5);
            var id = lamp.GetLinkedElementId();
            Assert.Equal((link.Id, linked.Id), (id.LinkInstanceId, id.LinkedElementId));
        }
    }
}
