/*
 * The circuit rows on a stand-in model: values read from the circuit, edits written back.
 */
using Autodesk.Revit.DB.Electrical;
using WireInConduit.Example;
using Xunit;
using zalrator.WireInConduit.Revit.Commands;
using zalrator.WireInConduit.Revit.Models.Model;

namespace zalrator.WireInConduit.Tests
{
    public class CircuitRowTests
    {
        private readonly StandInModel model = new StandInModel();
        private readonly ElectricalSystem circuit;

        public CircuitRowTests()
        {
            SharedParameters.CreateMissing(model.Document);
            circuit = model.Circuit(model.Panel("QL-1"), model.WireType("Cu"), 18, "Hall");
        }

        [Fact]
        public void ElectricalSystemModelReadsTheCircuitAndWritesEditsBack()
        {
            // Ib is 18 / (0.8 × 0.8) = 28.125, shown as 28.12; DIcurrent 20 picks size 2.5, whose
            // 24 A times 0.8 × 0.8 gives an Iz of 15.36.
            var row = new ElectricalSystemModel(circuit) { FCA = 0.8, FCT = 0.8, DIcurrent = 20, LoadName = "Hall 2" };

            Assert.Equal("1", row.Name);
            Assert.Equal("QL-1 - 1", row.ToString());
            Assert.Equal(28.12, row.CurrentCalc);
            Assert.Equal("2.5", row.Wire.Name);
            Assert.Equal(15.36, row.CurrentWire);
            Assert.Equal("Hall 2", circuit.LoadName);
        }

        [Fact]
        public void ElectricalSystemModelSpeedReadsTheCircuitAndWritesEditsBack()
        {
            var row = new ElectricalSystemModelSpeed(circuit) { FCA = 1, FCT = 0.8, DIshort = 6 };
            // Size 4 sets the rating to 32 A, so Iz is 32 × 1 × 0.8 = 25.6 and Ib is 18 / 0.8 =
            // 22.5; DIshort reads back as 6 despite the stored scaling.
            row.Wire = new ElectricalSystemModelSpeed.WireModel { Name = "4" };

            Assert.Equal(32, circuit.Rating);
            Assert.Equal(25.6, row.CurrentWire);
            Assert.Equal(22.5, row.CurrentCalc);
            Assert.Equal(6, row.DIshort);
            Assert.Equal("QL-1 - 1", row.ToString());
        }

        [Fact]
        public void DataElectricalSystemModelReadsTheCircuitAndWritesEditsBack()
        {
            var row = new DataElectricalSystemModel(circuit);
            // Clearing the panel empties the panel part of ToString and names the circuit
            // <unnamed>, while the wire size string and the load name, shown as the tooltip, are
            // still read from the circuit.
            row.Panel = null;

            Assert.Null(circuit.BaseEquipment);
            Assert.Equal(" > <unnamed>", row.ToString());
            Assert.Equal("1-2.5, 1-2.5 N, 1-2.5 G", row.WireSize);
            Assert.Equal("Hall", row.ToolTip);
        }
    }
}
