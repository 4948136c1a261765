/*
 * Window setup shared by the add-in's views: centring and owner, closing on Escape, and the
 * add-in icon.
 */
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;

namespace zalrator.WireInConduit.Revit.Views.Extensions
{
    public static class WindowExtension
    {
        /// <summary>
        /// Centres the window on screen and keeps it out of the taskbar. With owner true, Revit's
        /// main window becomes its owner, so it stays in front of Revit.
        /// </summary>
        public static void InitializeWindow(this Window window, bool owner)
        {
            window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            window.ShowInTaskbar = false;
            if (owner)
                new WindowInteropHelper(window).Owner = Autodesk.Windows.ComponentManager.ApplicationWindow;
        }

        /// <summary>
        /// Escape closes the window; for a dialog, ShowDialog then returns false.
        /// </summary>
        public static void InitializeCloseEvents(this Window window)
        {
            window.PreviewKeyDown += (s, e) =>
            {
                if (e.Key != Key.Escape)
                    return;
                e.Handled = true;
                window.Close();
            };
        }

        /// <summary>
        /// Sets the add-in icon; when it cannot be loaded the window keeps its default icon.
        /// </summary>
        public static void AppIcon(this Window window)
        {
            var icon = App.Icon();
            if (icon != null)
                window.Icon = icon;
        }
    }
}
