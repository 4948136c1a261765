/*
 * Builds a model on the Revit stand-in the way a user draws one in Revit: the view types and a
 * floor plan a new project has, panels with their part type and distribution system, copper wire
 * types with their wire sizes, and circuits of loads connected to a panel with a wire drawn in the
 * plan. Everything is created in one transaction, which stays open until Commit. The example runs
 * the add-in on Sample(); the tests build their own models with it.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;

namespace WireInConduit.Example
{
    public class StandInModel
    {
        private readonly Transaction transaction;

        public StandInModel()
        {
            transaction = new Transaction(Document, "Model");
            transaction.Start();
            new ViewFamilyType(Document, "Drafting View", ViewFamily.Drafting);
            var floorPlan = new ViewFamilyType(Document, "Floor Plan", ViewFamily.FloorPlan);
            Plan = ViewPlan.Create(Document, floorPlan.Id, Level.Create(Document, 0).Id);
        }

        public Document Document { get; } = new Document();

        public ViewPlan Plan { get; }

        public void Commit() => transaction.Commit();

        /// <summary>Two panels, two wire types and four circuits, committed.</summary>
        public static StandInModel Sample()
        {
            var model = new StandInModel();
            var copper = model.WireType("Cu PVC 70");
            var copperEpr = model.WireType("Cu EPR 90", 1.3);
            var lighting = model.Panel("QL-1");
            var power = model.Panel("QF-1");
            model.Circuit(lighting, copper, 8.5, "Lighting hall", 65);
            model.Circuit(lighting, copper, 12.2, "Lighting office", 90);
            model.Circuit(power, copper, 18.4, "Sockets kitchen", 40, BuiltInCategory.OST_ElectricalFixtures);
            model.Circuit(power, copperEpr, 27.9, "Shower", 30, BuiltInCategory.OST_ElectricalEquipment, 2);
            GlobalParameter.Create(model.Document, "Voltage", ParameterType.ElectricalPotential).SetValue(new DoubleParameterValue(220));
            GlobalParameter.Create(model.Document, "Project", ParameterType.Text).SetValue(new StringParameterValue("Office, ground floor"));
            model.Commit();
            return model;
        }

        public FamilyInstance Panel(string name, PartType partType = PartType.PanelBoard, bool distributionSystem = true)
        {
            var panel = Instance(BuiltInCategory.OST_ElectricalEquipment, name, partType);
            panel.AddParameter(BuiltInParameter.RBS_ELEC_PANEL_NAME, StorageType.String).Set(name);
            if (distributionSystem)
                panel.AddParameter(BuiltInParameter.RBS_FAMILY_CONTENT_DISTRIBUTION_SYSTEM, StorageType.ElementId).Set(new ElementType(Document, "380/220 V").Id);
            return panel;
        }

        public FamilyInstance Instance(BuiltInCategory category, string name, PartType partType = PartType.Undefined)
        {
            var family = new Family(Document, name, category, partType);
            return new FamilyInstance(Document, new FamilySymbol(Document, family, name));
        }

        /// <summary>Copper sizes in mm² with their ampacities in A (two loaded conductors), scaled by factor.</summary>
        public WireType WireType(string name, double factor = 1)
        {
            var setting = Document.Settings.ElectricalSetting;
            var material = setting.AddWireMaterialType(name + " copper");
            var rating = setting.AddTemperatureRatingType(material, name);
            var sizes = new Dictionary<string, double> { ["1.5"] = 17.5, ["2.5"] = 24, ["4"] = 32, ["6"] = 41, ["10"] = 57, ["16"] = 76 };
            foreach (var size in sizes)
                rating.AddWireSize(size.Key, size.Value * factor);
            return setting.AddWireType(name, material, rating, setting.AddInsulationType(rating, "PVC"));
        }

        /// <summary>A circuit feeding one load, connected to the panel, with its wire drawn in the plan; length in metres.</summary>
        public ElectricalSystem Circuit(FamilyInstance panel, WireType wireType, double current, string loadName, double lengthMetres = 20,
            BuiltInCategory loadCategory = BuiltInCategory.OST_LightingFixtures, int poles = 1)
        {
            var load = Instance(loadCategory, loadName);
            var circuit = ElectricalSystem.Create(Document, new List<ElementId> { load.Id }, ElectricalSystemType.PowerBalanced);
            circuit.PolesNumber = poles;
            circuit.LoadName = loadName;
            circuit.WireType = wireType;
            circuit.ApparentCurrent = current;
            circuit.Length = UnitUtils.ConvertToInternalUnits(lengthMetres, DisplayUnitType.DUT_METERS);
            if (panel != null) circuit.SelectPanel(panel);
            new Wire(Document, wireType, circuit, Plan);
            return circuit;
        }
    }
}
