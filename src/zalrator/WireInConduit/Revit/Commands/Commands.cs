/*
 * The add-in's commands, one per window that nothing else opens. Each builds its data from the
 * models over the active document and shows its window in a method that is never inlined, so WPF
 * is first needed when the window opens.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using App;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Models.Model;
using zalrator.WireInConduit.Revit.Models.Model.GlobalParameters;
using zalrator.WireInConduit.Revit.Views;

namespace zalrator.WireInConduit.Revit.Commands
{
    internal static class Circuits
    {
        public static IList<ElectricalSystem> Of(Document document) =>
            new FilteredElementCollector(document)
                .OfCategory(BuiltInCategory.OST_ElectricalCircuit)
                .OfClass(typeof(ElectricalSystem))
                .Cast<ElectricalSystem>()
                .ToList();
    }

    /// <summary>The circuits with their protection devices and wires, built under a progress window.</summary>
    [Transaction(TransactionMode.Manual)]
    public class CircuitSettingCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument)
        {
            return Show(new ElectricalSystemViewModel(BuildRows(Circuits.Of(uiDocument.Document))).View);
        }

        /// <summary>The progress window is a window too: WPF loads here.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static IList<ElectricalSystemModel> BuildRows(IList<ElectricalSystem> circuits)
        {
            var rows = new List<ElectricalSystemModel>();
            ProgressScope.RunWithProgress("Circuits", circuits, circuit => rows.Add(new ElectricalSystemModel(circuit)));
            return rows;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(IEnumerable rows) => new CircuitSettingView(rows, "Circuits").ShowDialog();
    }

    /// <summary>The circuits as cables: protection, wire and currents.</summary>
    [Transaction(TransactionMode.Manual)]
    public class CableSettingCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument) =>
            Show(new ObservableCollection<ElectricalSystemModelSpeed>(Circuits.Of(uiDocument.Document).Select(circuit => new ElectricalSystemModelSpeed(circuit))));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(object rows) => new CableSettingView(rows).ShowDialog();
    }

    /// <summary>The circuits' panels, loads, wire types and wire sizes.</summary>
    [Transaction(TransactionMode.Manual)]
    public class DataWireSelectCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument) =>
            Show(new ObservableCollection<DataElectricalSystemModel>(Circuits.Of(uiDocument.Document).Select(circuit => new DataElectricalSystemModel(circuit))));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(IEnumerable rows) => new DataWireSelectView(rows, "Wires").ShowDialog();
    }

    /// <summary>The wire types; OK writes the edited rows back through ExternalWireType.</summary>
    [Transaction(TransactionMode.Manual)]
    public class WireConfigurationCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument) => Show(new WireTypeViewModel(uiDocument.Document));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(WireTypeViewModel wireTypes)
        {
            var view = new WireConfigurationView();
            view.SetWireViewModel(wireTypes);
            return view.ShowDialog();
        }
    }

    /// <summary>Colours the chosen wire in the active view while the window stays open beside Revit.</summary>
    [Transaction(TransactionMode.Manual)]
    public class WireComboBoxColorCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument) => Show(uiDocument.Document);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(Document document)
        {
            var view = new WireComboBoxColorView("Wire colours", "Wire to colour:");
            view.WireViewModel.LoadWires(document);
            view.Show();
            return true;
        }
    }

    /// <summary>Makes the diagram views of all panels or of the chosen one, through ExternalDiagramCreate.</summary>
    [Transaction(TransactionMode.Manual)]
    public class SelectPanelCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument) => Show(uiDocument.Document);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(Document document)
        {
            var view = new SelectPanelView("Diagrams", "Diagram of the panel:");
            view.ElementsViewModel.LoadPanels(document);
            return view.ShowDialog();
        }
    }

    /// <summary>The document's global parameters, edited as text.</summary>
    [Transaction(TransactionMode.Manual)]
    public class GlobalConfigurationCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument) =>
            Show(new GlobalParameterProperties(uiDocument.Document.GetAllGlobalParameters().Select(parameter => new GlobalParameterExtensibleModelString(parameter))));

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(object globalParameters) => new GlobalConfigurationView(globalParameters, "Global parameters").ShowDialog();
    }

    /// <summary>Colours every circuit's wires in the active view while the window stays open beside Revit.</summary>
    [Transaction(TransactionMode.Manual)]
    public class WireRouteColorCommand : WindowCommand
    {
        protected override bool? Run(UIDocument uiDocument) => Show(uiDocument.Document);

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool? Show(Document document)
        {
            var view = new WireRouteColorView();
            view.WireViewModel.LoadWires(document);
            view.Show();
            return true;
        }
    }
}
