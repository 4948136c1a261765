/*
 * Asks a question above a combo box of elements. On All or Selected it passes either every element
 * of the view model or only its selected one to an ExternalDiagramCreate instance, calls Raise,
 * and closes the dialog with true; Cancel closes with false. The button handlers are wired in the
 * XAML.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using zalrator.Revit.Mvvm;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Core.ExternalEvents;
using zalrator.WireInConduit.Revit.Views.Extensions;
using Resources;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for SelectPanelView.xaml
    /// </summary>
    public partial class SelectPanelView : Window
    {
        public ElementsViewModel ElementsViewModel { get => elementsViewModel; set => elementsViewModel = value; }
        private ElementsViewModel elementsViewModel = new ElementsViewModel();
        private ExternalDiagramCreate external = new ExternalDiagramCreate();

        public SelectPanelView(string title, string question) => this.Initialize(title, question);
        public SelectPanelView() => this.Initialize(StringTable.GetString9(), StringTable.GetString9());

        private void Initialize(string title = "", string question = "")
        {
            // Controls exist only after InitializeComponent, so QuestionLabel is set afterwards.
            this.InitializeComponent();
            this.InitializeWindow(true);
            this.AppIcon();

            this.DataContext = this.ElementsViewModel;
            this.Title = title;
            this.QuestionLabel.Content = question;
        }

        private bool WireTrue()
        {
            // As in PanelTrue, an exception from the view model or the external call is swallowed
            // and reported as false, so the button closes the dialog with false when nothing was
            // queued.
            try
            {
                external.AddElement(this.ElementsViewModel.GetSelectedElement());
                external.Raise();
                return true;
            }
            catch { return false; }
        }
        private bool PanelTrue()
        {
            try
            {
                external.AddElements(this.ElementsViewModel.GetElements());
                external.Raise();
                return true;
            }
            catch { return false; }
        }

        private void Button_OnlyWire_Click(object sender, RoutedEventArgs e)
        {
            this.CloseDialog(this.WireTrue());
        }
        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.CloseDialog(false);
        }
        private void Button_AllPanel_Click(object sender, RoutedEventArgs e)
        {
            this.CloseDialog(this.PanelTrue());
        }
        private void CloseDialog(bool dialogResult = true)
        {
            try
            {
                // Setting DialogResult throws on a window not shown with ShowDialog; the catch
                // closes it instead.
                this.DialogResult = dialogResult;
            }
            catch { this.Close(); }
        }

        private void SelectPanelWindow_ContentRendered(object sender, EventArgs e)
        {
        }

        public void AppIcon()
        {
            // If App.Icon gives null, the window keeps its default icon.
            var bitmapSource = App.Icon();
            if (bitmapSource != null)
                this.Icon = bitmapSource;
        }
    }
}
