/*
 * Shows a modal pick-one dialog. SetContext binds a list to the combo box and preselects its first
 * item, and the XAML binding writes each combo choice back to Selected. The buttons then end the
 * dialog: OK returns true with the chosen item, None returns true with Selected set to null, and
 * Cancel returns false.
 */
using Autodesk.Revit.UI;
using zalrator.WireInConduit.Revit.Views.Extensions;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace zalrator.WireInConduit.Revit.Views
{
    public partial class SelectView : Window
    {
        private object selected;
        public object Selected { get => selected; set => selected = value; }
        public SelectView(string title, string question)
        {
            InitializeWindow(title, question);
        }
        public SelectView()
        {
            InitializeWindow(string.Empty, string.Empty);
        }
        private void InitializeWindow(string title = "", string question = "")
        {
            InitializeComponent();
            this.InitializeWindow(true);
            AppIcon();

            Title = title;
            QuestionLabel.Content = question;
        }
        public void DisableAll()
        {
            NoneButton.Visibility = Visibility.Hidden;
        }
        /// <summary>
        /// The list needs at least one item, because First throws on an empty sequence. Setting
        /// SelectedIndex to 0 also pushes that item into Selected through the two-way SelectedItem
        /// binding.
        /// </summary>
        public void SetContext<T>(IEnumerable<T> list)
        {
            DataContext = list;
            Selected = list.First();
            ItemComboBox.SelectedIndex = 0;
        }
        private void Button_Select(object sender, RoutedEventArgs e)
        {
            ExitDialogResult(true);
        }
        private void Button_Cancel(object sender, RoutedEventArgs e)
        {
            ExitDialogResult(false);
        }
        private void Button_DisableAll(object sender, RoutedEventArgs e)
        {
            Selected = null;
            ExitDialogResult(true);
        }
        /// <summary>
        /// Setting DialogResult throws when the window was opened with Show rather than ShowDialog,
        /// so the catch falls back to a plain Close.
        /// </summary>
        private void ExitDialogResult(bool result = true)
        {
            try { this.DialogResult = result; } catch { this.Close(); }
        }
        public void AppIcon()
        {
            var bitmap = App.Icon();
            if (bitmap != null)
                this.Icon = bitmap;
        }
    }
}
