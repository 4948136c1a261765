/*
 * The add-in's start: the ribbon buttons OnStartup adds (one per command, each naming a command
 * class of the add-in), the shared parameters created in a document that lacks them and left alone
 * in one that has them, and the commands' base, which commits on OK and rolls back otherwise.
 */
using System;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Resources;
using WireInConduit.Example;
using Xunit;
using zalrator.WireInConduit.Extensions.Parameters;
using AddIn = zalrator.WireInConduit.Revit.App;
using zalrator.WireInConduit.Revit.Commands;
using zalrator.WireInConduit.Revit.Core.SharedSetting.Parameters;
using Parameters = zalrator.WireInConduit.Revit.Core.Circuit.Extensions.Parameters;

namespace zalrator.WireInConduit.Tests
{
    /// <summary>
    /// Checks the add-in's start-up against a model that holds one panel, a copper wire type and a
    /// circuit whose load is named Hall. The ribbon test compares the buttons OnStartup makes with
    /// the command classes that reflection finds in WindowCommand's namespace. The shared-parameter
    /// tests run SharedParameters.CreateMissing and check which bindings it adds, and that a second
    /// run adds nothing and keeps the values already set. The last test runs a WindowCommand
    /// subclass whose Run edits the circuit and returns a chosen answer, then checks whether the
    /// document was committed or rolled back.
    /// </summary>
    public class StartTests
    {
        private readonly StandInModel model = new StandInModel();
        private readonly ElectricalSystem circuit;
        private readonly WireType wireType;

        public StartTests()
        {
            wireType = model.WireType("Cu");
            circuit = model.Circuit(model.Panel("QL-1"), wireType, 10, "Hall");
        }

        /// <summary>
        /// These are the shared parameters the wire type must carry after CreateMissing.
        /// </summary>
        private static readonly IUnitParameter[] WireTypeParameters =
        {
            new SharedTagMaterialName(), new SharedGroundLightingFixtures(), new SharedGroundLightingDevices(),
            new SharedGroundElectricalFixtures(), new SharedGroundElectricalEquipment(),
        };

        /// <summary>
        /// These double factor parameters are looked up on the circuit by name; they are counted
        /// distinct below, so a repeated name counts as one binding.
        /// </summary>
        private static readonly string[] FactorNames =
            { StringTable.LoadString365(), StringTable.LoadString367(), StringTable.GetString994(), "FCA", "FCT" };

        [Fact]
        public void OnStartupAddsOneButtonPerCommandClass()
        {
            var application = new UIControlledApplication();

            Assert.Equal(Result.Succeeded, new AddIn().OnStartup(application));

            var buttons = application.GetRibbonPanels().Single().GetItems().Cast<PushButton>().ToList();
            Assembly addIn;
            Type[] types;
            // GetTypes throws when some types fail to load, and the catch keeps the types that did
            // load so the comparison can still run.
            try { types = (addIn = typeof(AddIn).Assembly).GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); addIn = typeof(AddIn).Assembly; }
            // A command is a concrete IExternalCommand in WindowCommand's namespace; abstract
            // types are left out.
            var commands = types.Where(t => t.Namespace == typeof(WindowCommand).Namespace && !t.IsAbstract && typeof(IExternalCommand).IsAssignableFrom(t));

            // The sorted comparison requires exactly one button for each command class, with none
            // extra and none missing.
            Assert.Equal(commands.Select(t => t.FullName).OrderBy(n => n), buttons.Select(b => b.ClassName).OrderBy(n => n));
            Assert.All(buttons, button =>
            {
                Assert.Equal(addIn.Location, button.AssemblyName);
                // Each button's class has to load from the assembly path stored on the button.
                var type = Assembly.LoadFrom(button.AssemblyName).GetType(button.ClassName, true);
                Assert.True(typeof(IExternalCommand).IsAssignableFrom(type));
                // Revit runs a command only when its class says its transaction mode.
                Assert.Equal(TransactionMode.Manual, type.GetCustomAttribute<TransactionAttribute>()?.Mode);
            });
            // Button names and button texts must each be unique.
            Assert.Equal(buttons.Count, buttons.Select(b => b.Name).Distinct().Count());
            Assert.Equal(buttons.Count, buttons.Select(b => b.ItemText).Distinct().Count());
        }

        [Fact]
        public void CreateMissingAddsTheParametersADocumentLacks()
        {
            // DI_Current is bound first, so CreateMissing has to add the rest without binding that
            // one a second time.
            Parameters.DI_Current.Create(model.Document);

            SharedParameters.CreateMissing(model.Document);

            Assert.All(Parameters.All, p => Assert.NotNull(circuit.get_Parameter(p.Guid)));
            Assert.All(WireTypeParameters, p => Assert.NotNull(wireType.get_Parameter(p.Guid)));
            Assert.All(FactorNames, name => Assert.Equal(StorageType.Double, circuit.LookupParameter(name)?.StorageType));
            // The binding count must equal the expected parameters exactly, which shows that the
            // parameter made beforehand was not bound twice.
            Assert.Equal(Parameters.All.Length + WireTypeParameters.Length + FactorNames.Distinct().Count(), model.Document.ParameterBindings.Size);
        }

        [Fact]
        public void CreateMissingLeavesADocumentThatHasThemUnchanged()
        {
            SharedParameters.CreateMissing(model.Document);
            // Values are set now so that a second run that recreated these parameters would show
            // up as lost values.
            circuit.get_Parameter(Parameters.DI_Current.Guid).Set(16.0);
            circuit.LookupParameter("FCA").Set(0.8);
            var size = model.Document.ParameterBindings.Size;

            SharedParameters.CreateMissing(model.Document);

            Assert.Equal(size, model.Document.ParameterBindings.Size);
            Assert.Equal(16, circuit.get_Parameter(Parameters.DI_Current.Guid).AsDouble());
            Assert.Equal(0.8, circuit.LookupParameter("FCA").AsDouble());
        }

        /// <summary>
        /// This command records whether DI_Current exists when Run is called, renames the circuit's
        /// load and returns the answer it was built with.
        /// </summary>
        private class TestCommand : WindowCommand
        {
            private readonly bool? accept;

            public TestCommand(bool? accept) { this.accept = accept; }

            public bool SawParameters { get; private set; }

            protected override bool? Run(UIDocument uiDocument)
            {
                // The model holds a single circuit, found through the document the command
                // receives.
                var circuit = new FilteredElementCollector(uiDocument.Document).OfClass(typeof(ElectricalSystem)).Cast<ElectricalSystem>().Single();
                SawParameters = circuit.get_Parameter(Parameters.DI_Current.Guid) != null;
                circuit.LoadName = "Edited";
                return accept;
            }
        }

        [Theory]
        [InlineData(true, Result.Succeeded)]
        [InlineData(false, Result.Cancelled)]
        public void WindowCommandCommitsOnOkAndRollsBackOtherwise(bool? accept, Result expected)
        {
            // The model's setup is committed so the command starts on a document with no open
            // transaction.
            model.Commit();
            var command = new TestCommand(accept);
            string message = null;

            // Execute is expected to open its own transaction and add the shared parameters before
            // Run, which SawParameters then confirms.
            var result = command.Execute(new ExternalCommandData(new UIApplication(new UIDocument(model.Document))), ref message, new ElementSet());

            Assert.Equal(expected, result);
            Assert.True(command.SawParameters);
            // Whatever the answer, Execute leaves no transaction open.
            Assert.False(model.Document.IsModifiable);
            var committed = accept == true;
            // A rollback undoes both the rename and the parameters added in the same transaction,
            // so both are present only after OK.
            Assert.Equal(committed ? "Edited" : "Hall", circuit.LoadName);
            Assert.Equal(committed, circuit.get_Parameter(Parameters.DI_Current.Guid) != null);
            Assert.Equal(committed, circuit.LookupParameter("FCA") != null);
        }
    }
}
