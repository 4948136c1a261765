/*
 * Shows an editable table of wire types in a large resizable window. SetWireViewModel must be
 * called before the window is shown, because it sets the data context, the table headers, the
 * title and the model handed to ExternalWireType. OK ends the dialog with true and then calls
 * Raise on ExternalWireType. Cancel and Escape close the window without raising it.
 */
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Core.ExternalEvents;
using zalrator.WireInConduit.Revit.Views.Extensions;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace zalrator.WireInConduit.Revit.Views
{
    public partial class WireConfigurationView : Window
    {
        private WireTypeViewModel wireViewModel;
        public WireTypeViewModel WireViewModel
        {
            get => wireViewModel;
            set => wireViewModel = value;
        }

        public void SetWireViewModel(WireTypeViewModel model)
        {
            this.WireViewModel = model;
            this.DataContext = WireViewModel;
            // Headers are appended, so calling this method twice on the same window lists them
            // twice.
            TypeTable.Headers.AddRange(WireTypeModelDescription.Headers());
            this.ExternalWireType.WireTypes = this.WireViewModel;
            this.Title = WireTypeModelDescription.Title();
        }

        /// <summary>
        /// Created together with the window, so SetWireViewModel can assign its WireTypes straight
        /// away.
        /// </summary>
        public ExternalWireType ExternalWireType = new ExternalWireType();
        public WireConfigurationView()
        {
            InitializeComponent();
            this.InitializeUserInterface();
            this.InitializeEvent();
            AppIcon();
        }

        private void InitializeUserInterface()
        {
            this.Width = 1200;
            this.Height = 600;
            this.MinWidth = 600;
            this.MinHeight = 300;

            this.InitializeWindow(true);
            this.PreviewKeyDown += new KeyEventHandler(this.HandleWindowKeyDown);
            this.Closing += this.WireConfigurationView_Closing;
        }

        private void WireConfigurationView_Closing(object sender, CancelEventArgs e)
        {
        }

        private void InitializeEvent()
        {
            this.OkButton.Click += new RoutedEventHandler(Button_Ok_Click);
            this.CancelButton.Click += new RoutedEventHandler(Button_Cancel_Click);
        }
        private void Button_Cancel_Click(object sender, RoutedEventArgs e)
        {
            try { this.DialogResult = false; } catch { this.Close(); }
        }

        private void Button_Ok_Click(object sender, RoutedEventArgs e)
        {
            // Raise runs whether setting DialogResult succeeds or falls back to Close, so OK hands
            // the model to ExternalWireType in both cases.
            try { this.DialogResult = true; } catch { this.Close(); }
            this.ExternalWireType.Raise();
        }
        public void AppIcon()
        {
            var bitmap = App.Icon();
            if (bitmap != null)
                this.Icon = bitmap;
        }
        private void HandleWindowKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Close();
            }
        }
    }
}
