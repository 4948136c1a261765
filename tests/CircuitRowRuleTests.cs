/*
 * The rules behind the circuit rows (ElectricalSystemModel, ElectricalSystemModelSpeed,
 * DataElectricalSystemModel) on a stand-in model: edits written back to the circuit with their
 * unit scalings, Ib and Iz with a zero factor, the background rules and the data rows' tint, the
 * wire list and the wire chosen through WireAmpacityService, phases, the panel and wire type
 * choice lists, ToString, the change reports with old and new values, and the view model's copy.
 * The rows the three classes share are driven through dynamic so one test covers each of them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Resources;
using WireInConduit.Example;
using Xunit;
using zalrator.WireInConduit.Revit.Commands;
using zalrator.WireInConduit.Revit.Extensions;
using zalrator.WireInConduit.Revit.Models.Model;
using CircuitParameters = zalrator.WireInConduit.Revit.Core.Circuit.Extensions.Parameters;

namespace zalrator.WireInConduit.Tests
{
    public class CircuitRowRuleTests
    {
        private readonly StandInModel model = new StandInModel();
        private readonly FamilyInstance panel;
        private readonly ElectricalSystem circuit;

        public CircuitRowRuleTests()
        {
            SharedParameters.CreateMissing(model.Document);
            panel = model.Panel("QL-1");
            // 18 is the circuit current that Ib divides by the factors: with FCA and FCT both 0.8,
            // a row reports 18 / 0.64 = 28.125, shown as 28.12 in CircuitRowTests.
            circuit = model.Circuit(panel, model.WireType("Cu"), 18, "Hall");
        }

        /// <summary>
        /// Returns dynamic so one test body reaches the same-named properties of three unrelated
        /// row types at run time; the last branch is cast to object because the nested conditionals
        /// need a common type.
        /// </summary>
        private dynamic Row(string kind) =>
            kind == "speed" ? new ElectricalSystemModelSpeed(circuit) : kind == "data" ? new DataElectricalSystemModel(circuit) : (object)new ElectricalSystemModel(circuit);

        /// <summary>
        /// Collects, in raise order, every PropertyChanged report raised while edit runs; each args
        /// object is cast to PropertyValueChangedEventArgs so old and new values can be compared,
        /// and a report of any other args type throws inside the handler.
        /// </summary>
        private static List<PropertyValueChangedEventArgs> Reports(BaseTransactionModel row, Action edit)
        {
            var reports = new List<PropertyValueChangedEventArgs>();
            row.PropertyChanged += (sender, e) => reports.Add((PropertyValueChangedEventArgs)e);
            edit();
            return reports;
        }

        /// <summary>
        /// Space-joined property names of the reports, so an edit that changes nothing yields the
        /// empty string.
        /// </summary>
        private static string Names(BaseTransactionModel row, Action edit) => string.Join(" ", Reports(row, edit).Select(r => r.PropertyName));

        [Theory, InlineData("model"), InlineData("speed"), InlineData("data")]
        public void EditsAreWrittenBackToTheCircuit(string kind)
        {
            // A second panel and a second wire type give the edits a real change to write, since
            // the circuit starts on QL-1 with Cu.
            var other = model.Panel("QL-2");
            var aluminium = model.WireType("Al");
            var row = Row(kind);

            row.Panel = other;
            Assert.Same(other, circuit.BaseEquipment);
            // Setting the panel to null disconnects the circuit rather than being ignored.
            row.Panel = null;
            Assert.Null(circuit.BaseEquipment);
            row.LoadName = "Hall 2";
            row.WireType = aluminium;
            Assert.Equal("Hall 2", circuit.LoadName);
            Assert.Same(aluminium, circuit.WireType);
            // The factor and protection edits below are checked only for the model and speed rows.
            if (kind == "data") return;

            // The model row's FCA and FCT share one parameter under the placeholder names.
            var fca = kind == "speed" ? 0.9 : 0.8;
            // For the model row both factors get 0.8, so the shared parameter holds 0.8 whichever
            // write lands last; the speed row gets 0.9 for FCA to show that its two parameters are
            // separate.
            row.FCT = 0.8;
            row.FCA = fca;
            row.DIcurrent = 25;
            row.DIshort = 6;
            row.DRDIshort = 4.5;
            row.DPScurrent = 20;
            row.DRprotection = 30;

            // The speed row stores the factors under the names FCA and FCT, and the model row
            // stores them under the StringTable names.
            Assert.Equal(fca, circuit.LookupParameter(kind == "speed" ? "FCA" : StringTable.LoadString365()).AsDouble());
            Assert.Equal(0.8, circuit.LookupParameter(kind == "speed" ? "FCT" : StringTable.LoadString367()).AsDouble());
            var stored = new[] { CircuitParameters.DI_Current, CircuitParameters.DI_Short_Circuit, CircuitParameters.DR_DI_Short_Circuit, CircuitParameters.DPS_Current, CircuitParameters.DR_Protection };
            // The stored values are scaled from the row's units: DIcurrent 25 stays 25, DIshort 6
            // becomes 6000, DRDIshort 4.5 becomes 4500 and DPScurrent 20 becomes 20000 (times
            // 1000), while DRprotection 30 becomes 0.03 (divided by 1000).
            Assert.Equal(new[] { 25, 6000, 4500, 20000, 0.03 }, stored.Select(p => circuit.get_Parameter(p.Guid).AsDouble()));
            // Reading back undoes that scaling, so each row returns the values it was given.
            Assert.Equal(new[] { 6, 4.5, 20, 30 }, new double[] { row.DIshort, row.DRDIshort, row.DPScurrent, row.DRprotection });
        }

        [Theory, InlineData("model"), InlineData("speed")]
        public void AZeroFactorGivesAnUnboundedIbAndNoIzWithoutThrowing(string kind)
        {
            var row = Row(kind);
            row.FCT = 0.8;
            // With FCA 0 the divisor of Ib is 0 × 0.8, so 18 / 0 in double arithmetic gives
            // positive infinity instead of an exception, and Iz comes out 0.
            row.FCA = 0;

            Assert.Equal(double.PositiveInfinity, (double)row.CurrentCalc);
            Assert.Equal(0, (double)row.CurrentWire);
            // Background must still be computed from these extreme values.
            Assert.NotNull(row.Background);
        }

        /// <summary>Iz is 24 A (size 2.5 at the default rating 20 A, factors 1); null expects the hue of QL-2, the second of two panels.</summary>
        [Theory]
        [InlineData("model", 30, 25, true, "#40FF0000")] // Iz below In, checked before In below Ip
        [InlineData("model", 18, 16, true, "#40C80000")] // In below Ip
        [InlineData("model", 24, 24, true, null)]        // equal values are not below
        [InlineData("model", 18, 20, false, "#40FFFFFF")]
        [InlineData("speed", 30, 25, true, "#40FF0000")]
        [InlineData("speed", 18, 16, true, "#40C80000")]
        [InlineData("speed", 24, 24, true, null)]
        [InlineData("speed", 18, 20, false, "#40FFFFFF")]
        public void BackgroundWarnsOfIzBelowInThenInBelowIpElseTakesThePanelHue(string kind, double current, double protection, bool connected, string expected)
        {
            // The connected cases move the circuit onto this second panel; the disconnected case
            // leaves it with no panel, for which the expected tint is white.
            var second = model.Panel("QL-2");
            circuit.ApparentCurrent = current;
            if (connected) circuit.SelectPanel(second);
            else circuit.DisconnectPanel();
            var row = Row(kind);
            row.FCA = 1;
            row.FCT = 1;
            row.DIcurrent = protection;

            // A null expectation is replaced by the panel hue, built with the same ColorExtension
            // calls so that the test compares hex strings.
            Assert.Equal(expected ?? ColorExtension.toHex(ColorExtension.setHsl(System.Drawing.Color.Empty, 32, 180, 1, 0.8)), (string)row.Background);
        }

        [Theory]
        [InlineData(ElectricalSystemType.PowerBalanced, "#4000FF00")]
        [InlineData(ElectricalSystemType.PowerUnBalanced, "#400000FF")]
        [InlineData(ElectricalSystemType.ControlCircuit, "#400080FF")]
        [InlineData(ElectricalSystemType.Telephone, "#40FF0000")]
        [InlineData(ElectricalSystemType.CommunicationCircuit, "#40FF00FF")]
        [InlineData(ElectricalSystemType.LightningProtection, "#4000FFFF")]
        [InlineData(ElectricalSystemType.Security, "#40FFFF00")]
        [InlineData(ElectricalSystemType.FireAlarm, "#40000000")]
        public void DataRowsAreTintedByTheirSystemType(ElectricalSystemType systemType, string tint)
        {
            // The lamp exists only to give the new system a member; no panel is selected, so the
            // tint varies with the system type alone.
            var load = model.Instance(BuiltInCategory.OST_LightingFixtures, "Load");
            var system = ElectricalSystem.Create(model.Document, new List<ElementId> { load.Id }, systemType);

            Assert.Equal(tint, new DataElectricalSystemModel(system).Background);
        }

        [Fact]
        public void TheWireListHasTheInUseSizesInTheirStoredOrder()
        {
            // Size 25 is added but not in use, so it stays out of the list; size 1 is in use and
            // comes last although it is the smallest, because the list keeps the stored order
            // rather than sorting.
            circuit.WireType.TemperatureRating.AddWireSize("25", 101, inUse: false);
            circuit.WireType.TemperatureRating.AddWireSize("1", 12);
            var sizes = new[] { "1.5", "2.5", "4", "6", "10", "16", "1" };

            Assert.Equal(sizes, new ElectricalSystemModel(circuit).Wires.Select(w => w.Name));
            Assert.Equal(sizes, new ElectricalSystemModelSpeed(circuit).Wires.Select(w => w.Name));
        }

        [Fact]
        public void ChoosingAWireSetsTheRatingToItsAmpacitySoTheCircuitTakesIt()
        {
            // Setting Wire writes the rating: size 6 carries 41 A, so the circuit's rating becomes
            // 41 and its size string switches to 6 for line, neutral and ground.
            var row = new ElectricalSystemModel(circuit) { Wire = new ElectricalSystemModel.WireModel { Name = "6" } };

            Assert.Equal(41, circuit.Rating);
            Assert.Equal("1-6, 1-6 N, 1-6 G", circuit.WireSizeString);
            Assert.Equal("6", row.Wire.Name);
        }

        [Fact]
        public void WithoutAWireTypeOrASizeCoveringTheRatingThereIsNoWire()
        {
            // A rating of 100 exceeds the ampacity of every in-use size, so no wire is chosen:
            // Wire has an empty name and Iz is 0, while the list still holds the six in-use sizes.
            var row = new ElectricalSystemModel(circuit) { FCA = 1, FCT = 1, Rating = 100 };
            Assert.Equal("", row.Wire.Name);
            Assert.Equal(0, row.CurrentWire);
            Assert.Equal(6, row.Wires.Count);

            // With no wire type there are no sizes at all, so the list empties too.
            row.WireType = null;
            Assert.Equal("", row.Wire.Name);
            Assert.Equal(0, row.CurrentWire);
            Assert.Empty(row.Wires);
        }

        [Fact]
        public void PhasesFollowThePanelSlotsAndAreEmptyWithoutAPanel()
        {
            // The three-pole motor takes slots 1, 3 and 5, which become its name and the phases
            // ABC; the pump, made next on the same panel, takes slot 2 and phase A.
            var motorPanel = model.Panel("QM-1");
            var motor = model.Circuit(motorPanel, circuit.WireType, 10, "Motor", poles: 3);
            var pump = new ElectricalSystemModelSpeed(model.Circuit(motorPanel, circuit.WireType, 5, "Pump"));
            var row = new ElectricalSystemModel(motor);

            Assert.Equal("1,3,5", row.Name);
            Assert.Equal("ABC", row.Phases);
            Assert.Equal("2", pump.Name);
            Assert.Equal("A", pump.Phases);
            // Clearing the panel drops the slots, so the phase string becomes empty for both row
            // kinds.
            row.Panel = null;
            Assert.Equal("", row.Phases);
            pump.Panel = null;
            Assert.Equal("", pump.Phases);
        }

        [Fact]
        public void ChoiceListsKeepTheEquipmentACircuitCanBeFedFromAndTheWireTypes()
        {
            // Each kind of equipment gets its own part type; QL-0 has no distribution system, QL-9
            // has one set to the invalid id, and the lamp carries the panelboard part type while
            // being a lighting fixture.
            model.Panel("T-1", PartType.Transformer);
            model.Panel("SB-1", PartType.SwitchBoard);
            model.Panel("ES-1", PartType.EquipmentSwitch);
            model.Panel("OP-1", PartType.OtherPanel);
            model.Panel("QL-0", distributionSystem: false);
            model.Panel("QL-9").get_Parameter(BuiltInParameter.RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM).Set(ElementId.InvalidElementId);
            model.Instance(BuiltInCategory.OST_LightingFixtures, "Lamp", PartType.PanelBoard);
            model.WireType("Al");
            // Model and speed rows offer QL-1, the transformer, the switchboard and the equipment
            // switch, and leave out the other panel, both panels without a usable distribution
            // system, and the lamp.
            var fed = new[] { "QL-1", "T-1", "SB-1", "ES-1" };

            Assert.Equal(fed, new ElectricalSystemModel(circuit).Panels.Select(p => p.Name));
            Assert.Equal(fed, new ElectricalSystemModelSpeed(circuit).Panels.Select(p => p.Name));
            // Data rows instead list QL-1, QL-0 and QL-9 whatever their distribution system, and
            // drop the other part types and the lamp.
            Assert.Equal(new[] { "QL-1", "QL-0", "QL-9" }, new DataElectricalSystemModel(circuit).Panels.Select(p => p.Name));
            // Wire types are listed in creation order.
            Assert.Equal(new[] { "Cu", "Al" }, new ElectricalSystemModel(circuit).WireTypes.Select(t => t.Name));
            Assert.Equal(new[] { "Cu", "Al" }, new ElectricalSystemModelSpeed(circuit).WireTypes.Select(t => t.Name));
        }

        [Fact]
        public void ToStringNamesThePanelAndTheCircuit()
        {
            // Data rows join the panel and the circuit number with " > ", and the other rows use "
            // - ".
            Assert.Equal("QL-1 > 1", new DataElectricalSystemModel(circuit).ToString());
            // Once disconnected, the panel part is empty and the circuit number is replaced by
            // <unnamed>.
            circuit.DisconnectPanel();
            Assert.Equal(" - <unnamed>", new ElectricalSystemModel(circuit).ToString());
            Assert.Equal(" - <unnamed>", new ElectricalSystemModelSpeed(circuit).ToString());
        }

        [Fact]
        public void AWireTypeEditReportsItsDependentsFirstWithOldAndNewValues()
        {
            // Disconnecting the circuit makes Background start from white instead of a panel hue.
            var epr = model.WireType("Cu EPR", 1.3);
            circuit.DisconnectPanel();
            // DIcurrent 23 is the In: with Cu, size 2.5 carries 24 A, but with Cu EPR size 1.5 is
            // chosen and Iz drops to 22.75, below 23, so Background turns red.
            var row = new ElectricalSystemModel(circuit) { FCA = 1, FCT = 1, DIcurrent = 23 };
            // Wires and elements are shown by name and anything else in the invariant culture, so
            // 22.75 prints with a point whatever the machine's locale.
            string Text(object value) => value is ElectricalSystemModel.WireModel wire ? wire.Name : value is Element element ? element.Name : Convert.ToString(value, CultureInfo.InvariantCulture);

            var reports = Reports(row, () => row.WireType = epr);

            Assert.Equal(new[]
            {
                "WireSize: 1-2.5, 1-2.5 N, 1-2.5 G -> 1-1.5, 1-1.5 N, 1-1.5 G",
                "Wire: 2.5 -> 1.5",
                "CurrentWire: 24 -> 22.75",
                "Background: #40FFFFFF -> #40FF0000",
                "WireType: Cu -> Cu EPR",
            }, reports.Select(r => $"{r.PropertyName}: {Text(r.OldValue)} -> {Text(r.NewValue)}"));
            // Setting the same wire type again reports nothing.
            Assert.Empty(Reports(row, () => row.WireType = epr));
        }

        [Fact]
        public void EditsReportTheirDependentsBeforeThemselvesAndNothingWhenUnchanged()
        {
            var other = model.Panel("QL-2");
            var aluminium = model.WireType("Al");

            var row = new ElectricalSystemModel(circuit);
            // The same row is edited step by step, so each edit starts from the state the previous
            // one left.
            Assert.Equal("Background Name Phases Panel", Names(row, () => row.Panel = other));
            Assert.Equal("WireSize Rating CurrentWire Background Wire CurrentCalc DIcurrent", Names(row, () => row.DIcurrent = 20));
            Assert.Equal("CurrentCalc CurrentWire Background FCA", Names(row, () => row.FCA = 1));
            // Choosing a wire reports CurrentWire, Background, Rating and Wire twice each, and the
            // exact sequence is part of what is checked.
            Assert.Equal("WireSize CurrentCalc CurrentWire Background Wire Rating CurrentWire Background Rating Wire",
                Names(row, () => row.Wire = new ElectricalSystemModel.WireModel { Name = "4" }));
            Assert.Equal("Name Phases LoadName", Names(row, () => row.LoadName = "Hall 2"));
            // Repeating each edit with the value it already holds reports nothing; DIshort is
            // never set on this circuit and already reads 0.
            Assert.Equal("", Names(row, () => { row.Panel = other; row.DIcurrent = 20; row.FCA = 1; row.LoadName = "Hall 2"; row.DIshort = 0; }));

            // The speed row wraps the same circuit, which the model row left on QL-2, so setting
            // QL-1 is a real change; a wire type edit reports no WireSize here, and a DIcurrent
            // edit reports only Background.
            var speed = new ElectricalSystemModelSpeed(circuit);
            Assert.Equal("Background Name Phases Panel", Names(speed, () => speed.Panel = panel));
            Assert.Equal("Wire CurrentWire Background WireType", Names(speed, () => speed.WireType = aluminium));
            Assert.Equal("Background DIcurrent", Names(speed, () => speed.DIcurrent = 25));
            Assert.Equal("", Names(speed, () => { speed.Panel = panel; speed.WireType = aluminium; speed.DIcurrent = 25; speed.LoadName = "Hall 2"; }));

            // Data rows report no Background or Phases, and clearing the wire type reports only
            // WireSize besides WireType itself.
            var data = new DataElectricalSystemModel(circuit);
            Assert.Equal("Name Panel", Names(data, () => data.Panel = other));
            Assert.Equal("Name LoadName", Names(data, () => data.LoadName = "Hall 3"));
            Assert.Equal("WireSize WireType", Names(data, () => data.WireType = null));
            Assert.Equal("", Names(data, () => { data.Panel = other; data.LoadName = "Hall 3"; data.WireType = data.WireType; }));
        }

        [Theory, InlineData("model"), InlineData("speed")]
        public void APanelTheCircuitCannotTakeLeavesItConnectedAndReportsNoChange(string kind)
        {
            // A lighting fixture cannot feed the circuit.
            var lamp = model.Instance(BuiltInCategory.OST_LightingFixtures, "Lamp");
            var row = Row(kind);

            // The cast keeps the call statically bound; with a dynamic argument the lambda could
            // not be passed to Reports.
            var reports = Reports((BaseTransactionModel)row, () => row.Panel = lamp);

            Assert.Same(panel, circuit.BaseEquipment);
            Assert.Equal("Background Name Phases Panel", string.Join(" ", reports.Select(r => r.PropertyName)));
            // The edit still raises the four usual reports, but each has equal old and new values.
            Assert.All(reports, r => Assert.Equal(r.OldValue, r.NewValue));
        }

        [Fact]
        public void TheViewModelCopiesTheRows()
        {
            var row = new ElectricalSystemModel(circuit);
            var rows = new List<ElectricalSystemModel> { row };

            // View is read right after construction; the row added to the list afterwards must not
            // appear, so the view model holds its own copy.
            var view = new ElectricalSystemViewModel(rows).View;
            rows.Add(new ElectricalSystemModel(circuit));

            Assert.Equal(new[] { row }, view);
        }
    }
}
