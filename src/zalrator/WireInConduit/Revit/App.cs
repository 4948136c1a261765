/*
 * The add-in's entry class. Revit loads it at start: OnStartup adds the add-in's ribbon panel with
 * one push button per command. The windows take their icon from it.
 */
using System;
using System.Windows.Media.Imaging;
using Autodesk.Revit.UI;
using zalrator.Revit.UI;
using zalrator.WireInConduit.Revit.Commands;

namespace zalrator.WireInConduit.Revit
{
    public class App : IExternalApplication
    {
        public static BitmapSource Icon() => Resource.WireInConduitLogo.GetBitmapSource();

        private static readonly Tuple<Type, string>[] Commands =
        {
            Tuple.Create(typeof(CircuitSettingCommand), "Circuits"),
            Tuple.Create(typeof(CableSettingCommand), "Cables"),
            Tuple.Create(typeof(DataWireSelectCommand), "Wires"),
            Tuple.Create(typeof(WireConfigurationCommand), "Wire types"),
            Tuple.Create(typeof(WireComboBoxColorCommand), "Wire colours"),
            Tuple.Create(typeof(SelectPanelCommand), "Diagrams"),
            Tuple.Create(typeof(GlobalConfigurationCommand), "Global parameters"),
            Tuple.Create(typeof(WireRouteColorCommand), "Wire routes"),
        };

        public Result OnStartup(UIControlledApplication application)
        {
            var panel = application.CreateRibbonPanel("Wire In Conduit");
            var assemblyPath = typeof(App).Assembly.Location;
            foreach (var command in Commands)
                panel.AddItem(new PushButtonData(command.Item1.Name, command.Item2, assemblyPath, command.Item1.FullName));
            return Result.Succeeded;
        }

        /// <summary>
        /// The add-in holds nothing that outlives Revit's session: Revit removes its ribbon itself.
        /// </summary>
        public Result OnShutdown(UIControlledApplication application) => Result.Succeeded;
    }
}
