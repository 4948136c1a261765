/*
 * Shows a progress bar that the caller drives step by step. SetMax or AddMax set the expected
 * count, each Add advances the bar and rewrites the title with a percentage, and Dispose closes
 * the window. The window stays hidden until the first Add made more than 750 ms after
 * construction, so short tasks never bring it up. Closing it by hand sets a flag that IsClosed
 * reports, so the caller can stop its loop.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using Autodesk.Windows;

namespace zalrator.WireInConduit.Revit.Views
{
    public partial class UserProgressView : Window
    {
        private bool isClosed = false;
        private string title = string.Empty;
        private Stopwatch watch;
        private int milliseconds = 750;
        public UserProgressView(string title, string question = "")
        {
            this.InitializeComponent();
            this.Title = title;
            this.MessageLabel.Content = question;
            this.Construct();
        }
        public UserProgressView()
        {
            this.InitializeComponent();
            this.Title = "Progress";
            this.MessageLabel.Content = string.Empty;
            this.Construct();
        }
        private void Construct()
        {
            AppIcon();
            this.ComponentConstruct();

            this.ProgressIndicator.Maximum = 1;
            this.ProgressIndicator.Value = 0;
            if (MessageLabel.Content.ToString() == string.Empty)
                MessageLabel.Visibility = Visibility.Collapsed;

            // The title at construction becomes the base text for the percentage titles. SetTitle
            // replaces it, and the change shows from the next Add.
            title = Title;
            this.watch = Stopwatch.StartNew();

            this.Closed += (sender, e) =>
            {
                isClosed = true;
            };
        }
        private void ComponentConstruct()
        {
            this.SizeToContent = SizeToContent.WidthAndHeight;
            this.ShowInTaskbar = false;
            this.ResizeMode = ResizeMode.NoResize;
            this.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            WindowInteropHelper wndHelper = new WindowInteropHelper(this);
            wndHelper.Owner = ComponentManager.ApplicationWindow;
        }
        internal bool IsClosed() => this.isClosed;

        public void SetTitle(string title)
        {
            this.title = title;
        }

        public void Add(int value = 1)
        {
            // Whenever a step would reach the maximum, the maximum is pushed one past the new
            // value, so the bar never shows full. Example: SetMax(10) makes the maximum 11, and
            // after ten Add calls the value is 10 and the title reads 90.9%.
            if (this.ProgressIndicator.Value + value >= this.ProgressIndicator.Maximum)
                this.ProgressIndicator.Maximum = this.ProgressIndicator.Value + value + 1;

            this.ProgressIndicator.Value += value;
            this.Title = string.Format("{0}: {1:##.#}%", title, 100 * this.ProgressIndicator.Value / this.ProgressIndicator.Maximum);
            if (this.watch.ElapsedMilliseconds > milliseconds)
            {
                // Restart followed by Stop leaves the stopwatch halted at zero. This branch
                // therefore runs only once, and later steps update just the bar and the title.
                this.watch.Restart();
                this.watch.Stop();
                this.Show();
            }
        }
        public void SetMax(int value = 1)
        {
            this.ProgressIndicator.Value = 0;
            this.ProgressIndicator.Maximum = value + 1;
        }
        public void AddMax(int value = 1)
        {
            this.ProgressIndicator.Maximum += value + 1;
        }
        public void Dispose()
        {
            try
            {
                this.Close();
            }
            catch { }
        }
        private void AcceptButton(object sender, RoutedEventArgs e)
        {
            try { this.DialogResult = true; } catch { this.Close(); }
        }

        private void Window_ContentRendered(object sender, EventArgs e)
        {
        }

        public void AppIcon()
        {
            var bitmap = App.Icon();
            if (bitmap != null)
                this.Icon = bitmap;
        }
    }
}
