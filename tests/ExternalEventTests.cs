/*
 * The external events the windows raise, run as Revit runs them (Raise queues the handler, the
 * host runs it when idle, in a transaction of its own): the panels' diagram views, the colours of
 * elements in the active view and the wire types written back from their rows. Then what the
 * windows bind to: the wire-type rows, the panels and wires lists, RelayCommand and
 * FilteredCollectionView.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using App;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using WireInConduit.Example;
using Xunit;
using zalrator.Revit.Mvvm;
using zalrator.Revit.Mvvm.Utils;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Commands;
using zalrator.WireInConduit.Revit.Core.ExternalEvents;
using zalrator.WireInConduit.Revit.Extensions;

namespace zalrator.WireInConduit.Tests
{
    /// <summary>Raised events wait in one queue for the whole process, so these tests run alone.</summary>
    [CollectionDefinition(Name, DisableParallelization = true)]
    public class ExternalEventCollection
    {
        public const string Name = "external events";
    }

    /// <summary>
    /// ExternalElementColorStatic.SelectElements is also static and is changed by a test below,
    /// another reason these tests must not overlap.
    /// </summary>
    [Collection(ExternalEventCollection.Name)]
    public class ExternalEventTests
    {
        private readonly StandInModel model = new StandInModel();
        private readonly UIDocument uiDocument;
        private readonly FamilyInstance lighting, power;
        private readonly WireType copper, aluminium;

        public ExternalEventTests()
        {
            SharedParameters.CreateMissing(model.Document);
            copper = model.WireType("Cu");
            aluminium = model.WireType("Al");
            lighting = model.Panel("QL-1");
            power = model.Panel("QF-1");
            // The colour tests take the first wire as Hall's and the second as Kitchen's, the
            // order in which these circuits are made.
            model.Circuit(lighting, copper, 10, "Hall");
            model.Circuit(power, copper, 16, "Kitchen");
            // The changes are committed before the UIDocument is made and any view is set, because
            // the stub's ActiveView setter throws while the document is modifiable.
            model.Commit();
            uiDocument = new UIDocument(model.Document);
        }

        /// <summary>
        /// Collected anew on each use, so it reflects the document's current wires.
        /// </summary>
        private IList<Wire> Wires => new FilteredElementCollector(model.Document).OfClass(typeof(Wire)).Cast<Wire>().ToList();

        /// <summary>
        /// The diagram tests make no drafting views of their own, so this list holds exactly the
        /// handler's diagrams.
        /// </summary>
        private List<ViewDrafting> Diagrams() =>
            new FilteredElementCollector(model.Document).OfClass(typeof(ViewDrafting)).Cast<ViewDrafting>().ToList();

        /// <summary>
        /// Raise only queues the handler; Idle then runs every queued handler and afterwards
        /// applies any requested view change. A new UIApplication each time is enough, because the
        /// open views and the requested view live on the shared uiDocument.
        /// </summary>
        private void RaiseAndIdle(ExternalEventHandler handler)
        {
            handler.Raise();
            new UIApplication(uiDocument).Idle();
        }

        /// <summary>
        /// Setup edits made after the constructor's commit go through their own transaction, so the
        /// document is not modifiable once Edit returns, and views can still be activated.
        /// </summary>
        private void Edit(Action change)
        {
            using (var transaction = new Transaction(model.Document))
            {
                transaction.Start();
                change();
                transaction.Commit();
            }
        }

        [Fact]
        public void DiagramCreateMakesOneDraftingViewPerPanelAndActivatesTheLast()
        {
            var handler = new ExternalDiagramCreate();
            handler.AddElements(new Element[] { lighting, power });
            RaiseAndIdle(handler);

            Assert.Equal(new[] { "QL-1", "QF-1" }, Diagrams().Select(v => v.Name));
            // ActiveView is read after Idle, which is when the stub applies a requested view
            // change.
            Assert.Equal("QF-1", uiDocument.ActiveView.Name);
        }

        [Fact]
        public void DiagramCreateReusesTheViewClearsItsAnnotationsAndUsesThePanelsOnce()
        {
            var handler = new ExternalDiagramCreate();
            handler.AddElement(lighting);
            RaiseAndIdle(handler);
            var diagram = Diagrams().Single();
            // Two annotations and a lighting fixture go into the diagram and one annotation into
            // the floor plan, so the rerun can be checked to remove only the diagram's
            // annotations.
            Element kept = null, elsewhere = null;
            Edit(() =>
            {
                new Element(model.Document, BuiltInCategory.OST_GenericAnnotation, diagram);
                new Element(model.Document, BuiltInCategory.OST_GenericAnnotation, diagram);
                kept = new Element(model.Document, BuiltInCategory.OST_LightingFixtures, diagram);
                elsewhere = new Element(model.Document, BuiltInCategory.OST_GenericAnnotation, model.Plan);
            });

            // The panel must be added again, because a run uses up the panels it was given.
            handler.AddElement(lighting);
            RaiseAndIdle(handler);

            Assert.Equal(diagram.Id, Diagrams().Single().Id);
            // Of the diagram's elements, only the fixture remains.
            Assert.Equal(new[] { kept.Id }, new FilteredElementCollector(model.Document, diagram.Id).ToElementIds());
            Assert.NotNull(model.Document.GetElement(elsewhere.Id));

            // With the plan active and no panels added, the run creates nothing and the plan stays
            // active.
            uiDocument.ActiveView = model.Plan;
            RaiseAndIdle(handler);
            Assert.Same(model.Plan, uiDocument.ActiveView);
            Assert.Single(Diagrams());
        }

        [Fact]
        public void DiagramCreateRefusesTheSelectionOfAModelWithoutPanelsSoNothingRuns()
        {
            var panels = new ElementsViewModel();
            // A new model with no panels leaves the selection null.
            panels.LoadPanels(new StandInModel().Document);
            var handler = new ExternalDiagramCreate();

            // AddElement rejects null, so the queued run finds nothing to do and makes no view.
            Assert.Throws<ArgumentNullException>(() => handler.AddElement(panels.GetSelectedElement()));
            RaiseAndIdle(handler);
            Assert.Empty(Diagrams());
        }

        [Fact]
        public void AFailingHandlerRollsItsWholeWorkBack()
        {
            // A panel named after the floor plan cannot give its name to a new view.
            FamilyInstance clash = null;
            // Made inside Edit because the constructor's changes are already committed.
            Edit(() => clash = model.Panel(model.Plan.Name));
            var handler = new ExternalDiagramCreate();
            // The clashing panel comes second, so the lighting diagram is made first and must be
            // undone together with it.
            handler.AddElements(new Element[] { lighting, clash });

            // The exception propagates out of Idle; afterwards no transaction is open and even the
            // lighting diagram is gone.
            Assert.ThrowsAny<Exception>(() => RaiseAndIdle(handler));
            Assert.False(model.Document.IsModifiable);
            Assert.Empty(Diagrams());
        }

        [Theory]
        [InlineData(true, false)]
        [InlineData(false, true)]
        public void ElementColorOverridesTheElementsInTheActiveViewUntilCleared(bool surface, bool lines)
        {
            uiDocument.ActiveView = model.Plan;
            var hall = Wires[0].Id;
            var kitchen = Wires[1].Id;
            // The two flags choose where the colour goes: surface sets the surface foreground
            // pattern colour, lines sets the projection line colour, and the colour not chosen
            // stays invalid.
            var handler = new ExternalElementColorStatic(surface, lines);

            handler.Add(new[] { hall }, new Color(255, 0, 0));
            RaiseAndIdle(handler);
            var colored = model.Plan.GetElementOverrides(hall);
            Assert.Equal(lines, colored.ProjectionLineColor.IsValid);
            Assert.Equal(surface, colored.SurfaceForegroundPatternColor.IsValid);
            Assert.Equal(255, (lines ? colored.ProjectionLineColor : colored.SurfaceForegroundPatternColor).Red);

            // Clear drops the elements coloured so far; the next run resets Hall's overrides and
            // colours only Kitchen.
            handler.Clear();
            handler.Add(new[] { kitchen }, new Color(0, 0, 255));
            RaiseAndIdle(handler);
            Assert.False(model.Plan.GetElementOverrides(hall).ProjectionLineColor.IsValid);
            Assert.False(model.Plan.GetElementOverrides(hall).SurfaceForegroundPatternColor.IsValid);
            var blue = model.Plan.GetElementOverrides(kitchen);
            Assert.Equal(255, (lines ? blue.ProjectionLineColor : blue.SurfaceForegroundPatternColor).Blue);

            // Clearing with nothing added still resets the last coloured element.
            handler.Clear();
            RaiseAndIdle(handler);
            Assert.False(model.Plan.GetElementOverrides(kitchen).ProjectionLineColor.IsValid);
            Assert.False(model.Plan.GetElementOverrides(kitchen).SurfaceForegroundPatternColor.IsValid);
        }

        [Fact]
        public void ElementColorRemovesAnOverrideInTheViewItWasColouredIn()
        {
            uiDocument.ActiveView = model.Plan;
            var hall = Wires[0].Id;
            var handler = new ExternalElementColorStatic(false, true);
            handler.Add(new[] { hall }, new Color(255, 0, 0));
            RaiseAndIdle(handler);
            View other = null;
            // Creating a view needs a transaction, and the new view is activated only after Edit
            // commits it.
            Edit(() => other = model.Document.CreateDraftingView());
            uiDocument.ActiveView = other;

            handler.Clear();
            // The override is removed from the plan where Hall was coloured, not from the view
            // that is now active.
            RaiseAndIdle(handler);

            Assert.False(model.Plan.GetElementOverrides(hall).ProjectionLineColor.IsValid);
        }

        [Fact]
        public void ElementColorSelectsTheElementsOnlyWithSelectElementsOn()
        {
            uiDocument.ActiveView = model.Plan;
            var ids = Wires.Select(w => w.Id).ToList();
            // A panel is preselected so the test can see whether the run replaces the selection.
            uiDocument.Selection.SetElementIds(new[] { lighting.Id });
            var handler = new ExternalElementColorStatic(true, true);
            handler.Add(ids, new Color(0, 255, 0));
            try
            {
                // The flag is static, so the finally block resets it for any later test.
                ExternalElementColorStatic.SelectElements = false;
                RaiseAndIdle(handler);
                Assert.Equal(new[] { lighting.Id }, uiDocument.Selection.GetElementIds());

                ExternalElementColorStatic.SelectElements = true;
                RaiseAndIdle(handler);
                // The selection becomes exactly the coloured wires, compared without regard to
                // order.
                Assert.Equal(ids.OrderBy(id => id), uiDocument.Selection.GetElementIds().OrderBy(id => id));
            }
            finally
            {
                ExternalElementColorStatic.SelectElements = false;
            }
        }

        [Fact]
        public void WireTypeWritesTheEditedRowsBackWhenRun()
        {
            var rows = new WireTypeViewModel(model.Document);
            var cu = rows.Single(r => r.WireType == copper);
            var al = rows.Single(r => r.WireType == aluminium);
            // Padded and null material names and a mix of ground flags show how rows are
            // normalised when written.
            cu.TagMaterialName = "  Copper ";
            cu.GroundLightingFixtures = cu.GroundLightingDevices = cu.GroundElectricalFixtures = true;
            al.TagMaterialName = null;
            al.GroundElectricalEquipment = true;
            var handler = new ExternalWireType { WireTypes = rows };

            RaiseAndIdle(handler);

            // The name is trimmed, and null is written as an empty string.
            Assert.Equal("Copper", copper.TagMaterialNameParameter());
            Assert.Equal(new[] { true, true, true, false }, Grounds(copper));
            Assert.Equal("", aluminium.TagMaterialNameParameter());
            Assert.Equal(new[] { false, false, false, true }, Grounds(aluminium));
        }

        private static bool[] Grounds(WireType wireType) => new[]
        {
            wireType.GroundLightingFixturesParameter(), wireType.GroundLightingDevicesParameter(),
            wireType.GroundElectricalFixturesParameter(), wireType.GroundElectricalEquipmentParameter(),
        };
    }

    public class ViewModelTests
    {
        private readonly StandInModel model = new StandInModel();

        public ViewModelTests()
        {
            SharedParameters.CreateMissing(model.Document);
        }

        [Fact]
        public void WireTypeViewModelHasOneRowPerWireTypeReadingItsParameters()
        {
            var copper = model.WireType("Cu");
            var aluminium = model.WireType("Al");
            copper.TagMaterialNameParameter("Copper");
            copper.GroundLightingFixturesParameter(true);
            copper.GroundElectricalFixturesParameter(true);
            aluminium.GroundLightingFixturesParameter(true);
            aluminium.GroundLightingDevicesParameter(true);

            // Rows follow the wire types' creation order, and a material name never written reads
            // null in a row.
            var rows = new WireTypeViewModel(model.Document);

            Assert.Equal(new[] { "Cu", "Al" }, rows.Select(r => r.Name));
            Assert.Equal(new[] { "Copper", null }, rows.Select(r => r.TagMaterialName));
            Assert.Equal(new[] { true, true }, rows.Select(r => r.GroundLightingFixtures));
            Assert.Equal(new[] { false, true }, rows.Select(r => r.GroundLightingDevices));
            Assert.Equal(new[] { true, false }, rows.Select(r => r.GroundElectricalFixtures));
            Assert.Equal(new[] { false, false }, rows.Select(r => r.GroundElectricalEquipment));
        }

        [Fact]
        public void LoadPanelsListsThePanelboardsByNameAndSelectsTheFirst()
        {
            var lighting = model.Panel("QL-1");
            var power = model.Panel("QF-1");
            model.Panel("T-1", PartType.Transformer);
            model.Instance(BuiltInCategory.OST_LightingFixtures, "Lamp", PartType.PanelBoard);
            var panels = new ElementsViewModel();

            // Loading twice must not duplicate entries.
            panels.LoadPanels(model.Document);
            panels.LoadPanels(model.Document);

            // Panels are sorted by name, QF-1 before QL-1; the transformer and the lamp are left
            // out, and the first panel in that order is selected.
            Assert.Equal(new Element[] { power, lighting }, panels.GetElements());
            Assert.Same(power, panels.GetSelectedElement());

            // Loading a model without panels empties the list and clears the selection.
            panels.LoadPanels(new StandInModel().Document);
            Assert.Empty(panels.GetElements());
            Assert.Null(panels.GetSelectedElement());
        }

        [Fact]
        public void LoadWiresGivesEachCircuitWithWiresItsWiresAndAColourOfItsOwn()
        {
            var copper = model.WireType("Cu");
            var lighting = model.Panel("QL-1");
            var power = model.Panel("QF-1");
            var office = model.Circuit(power, copper, 10, "Office");
            var hall = model.Circuit(lighting, copper, 10, "Hall");
            model.Circuit(power, copper, 16, "Kitchen");
            // Office moves from QF-1 to QL-1, where it becomes circuit 2 after Hall, and Kitchen
            // stays circuit 2 of QF-1.
            office.SelectPanel(lighting);
            // Spare has no panel, so its entry starts with " - <unnamed>".
            model.Circuit(null, copper, 6, "Spare");
            // Hall gets a second wire, a wire with no circuit is added, and the empty circuit on
            // QF-1 has no wires; neither of the last two gets an entry.
            var second = new Wire(model.Document, copper, hall, model.Plan);
            new Wire(model.Document, copper, null, model.Plan);
            ElectricalSystem.Create(model.Document, new List<ElementId>(), ElectricalSystemType.PowerBalanced).SelectPanel(power);
            var wires = new WireViewModel();

            wires.LoadWires(model.Document);
            // Loaded twice to show that the list is rebuilt rather than appended to.
            wires.LoadWires(model.Document);

            // Entries are ordered by name, not by circuit creation; the leading blank of the Spare
            // entry sorts it first.
            Assert.Equal(new[] { " - <unnamed> Spare", "QF-1 - 2 Kitchen", "QL-1 - 1 Hall", "QL-1 - 2 Office" }, wires.Wires.Select(w => w.Name));
            var hallIds = wires.Wires[2].ElementIds;
            Assert.Equal(2, hallIds.Count);
            Assert.Contains(second.Id, hallIds);
            Assert.All(hallIds, id => Assert.Same(hall, ((Wire)model.Document.GetElement(id)).MEPSystem));
            // All four entries get distinct colours, compared by their RGB parts.
            Assert.Equal(4, wires.Wires.Select(w => w.GetColor()).Select(c => (c.Red, c.Green, c.Blue)).Distinct().Count());
        }

        [Fact]
        public void RelayCommandCanAlwaysRunAndRunsItsAction()
        {
            var runs = 0;
            var command = new RelayCommand(() => runs++);

            Assert.True(command.CanExecute(null));
            command.Execute(null);
            Assert.Equal(1, runs);
        }

        [Fact]
        public void FilteredCollectionViewFiltersBySourceOrderAndResetsOnChange()
        {
            var source = new ObservableCollection<string> { "QL-1", "QF-1", "QL-2" };
            // A null filter passes every item.
            var view = new FilteredCollectionView<string>(source, (item, filter) => filter == null || item.StartsWith(filter));
            var events = new List<string>();
            view.CollectionChanged += (s, e) => events.Add(e.Action.ToString());
            view.PropertyChanged += (s, e) => events.Add(e.PropertyName);

            Assert.Equal(source, view);
            // Setting Filter reports the Filter property and then a Reset.
            view.Filter = "QL";
            Assert.Equal(new[] { "QL-1", "QL-2" }, view);
            // Each source change raises a Reset, even for QF-2, which the filter hides; the
            // inserted QL-0 appears first because the view follows source order.
            source.Insert(0, "QL-0");
            source.Add("QF-2");
            Assert.Equal(new[] { "QL-0", "QL-1", "QL-2" }, view);
            var reset = nameof(NotifyCollectionChangedAction.Reset);
            Assert.Equal(new[] { nameof(view.Filter), reset, reset, reset }, events);
        }
    }
}
