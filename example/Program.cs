/*
 * Plays Revit's part for the add-in, and no more, on the stand-in: builds a small model, starts the
 * add-in as Revit does (App.OnStartup), lists the buttons it adds, and runs each button's command
 * on the model, letting Revit's idle time run what the commands raised. As Revit does, it refuses
 * a command whose class does not carry the Transaction attribute. WPF cannot run here, so a
 * command stops where its window would open; the example says so and goes on.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace WireInConduit.Example
{
    internal static class Program
    {
        private static int Main()
        {
            var model = StandInModel.Sample();
            var uiDocument = new UIDocument(model.Document) { ActiveView = model.Plan };
            var revit = new UIApplication(uiDocument);
            var ribbon = new UIControlledApplication();
            var app = new zalrator.WireInConduit.Revit.App();

            Console.WriteLine("OnStartup: " + app.OnStartup(ribbon));
            foreach (var panel in ribbon.GetRibbonPanels())
            {
                foreach (PushButton button in panel.GetItems())
                    Console.WriteLine($"  [{panel.Name}] {button.ItemText}: {button.ClassName}");
            }

            foreach (var panel in ribbon.GetRibbonPanels())
            {
                foreach (PushButton button in panel.GetItems())
                {
                    var type = Assembly.LoadFrom(button.AssemblyName).GetType(button.ClassName);
                    if (type.GetCustomAttribute<TransactionAttribute>() == null)
                    {
                        Console.WriteLine($"{button.ItemText}: refused, its class has no Transaction attribute");
                        continue;
                    }
                    var command = (IExternalCommand)Activator.CreateInstance(type);
                    var message = string.Empty;
                    try
                    {
                        Console.WriteLine($"{button.ItemText}: {command.Execute(new ExternalCommandData(revit), ref message, new ElementSet())}");
                    }
                    catch (Exception e) when (IsWpfMissing(e))
                    {
                        Console.WriteLine($"{button.ItemText}: stops where its window opens (WPF cannot run on this machine); the command's transaction is rolled back");
                    }
                    revit.Idle();
                }
            }

            Console.WriteLine("OnShutdown: " + app.OnShutdown(ribbon));
            return 0;
        }

        /// <summary>A WPF type that cannot load, somewhere in the exception's causes.</summary>
        private static bool IsWpfMissing(Exception e)
        {
            for (; e != null; e = e.InnerException)
            {
                if ((e is FileNotFoundException || e is TypeLoadException) && (e.Message.Contains("Presentation") || e.Message.Contains("WindowsBase")))
                    return true;
            }
            return false;
        }
    }
}
