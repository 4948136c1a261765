/*
 * Lets the user pick a wire from a combo box while that wire's elements are coloured in the Revit
 * model. Each selection change, and the Select button, clears the shared colour set, adds the
 * wire's element ids with its colour and calls Raise. Closing the window clears and raises once
 * more so the colouring is removed. The data context is the WireViewModel present at construction,
 * whose ElementSelected is bound to the combo. OK and Cancel end the dialog with true or false.
 */
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Core.ExternalEvents;
using zalrator.WireInConduit.Revit.Views.Extensions;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Resources;

namespace zalrator.WireInConduit.Revit.Views
{
    public partial class WireComboBoxColorView : Window
    {
        public WireViewModel WireViewModel
        {
            get => wireViewModel;
            set => wireViewModel = value;
        }

        /// <summary>
        /// This one instance is emptied and refilled on every recolour before it is raised.
        /// </summary>
        public ExternalElementColorStatic externalSelectionColor = new ExternalElementColorStatic(false,true);
        private WireViewModel wireViewModel = new WireViewModel();
        public WireComboBoxColorView(string title, string question)
        {
            this.InitializeWindow(title, question);
        }

        public WireComboBoxColorView()
        {
            this.InitializeWindow(string.Empty, string.Empty);
        }
        private void InitializeWindow(string title = "", string question = "")
        {
            this.InitializeComponent();
            this.InitializeWindow(false);
            this.Title = title;
            this.QuestionLabel.Content = question;
            // DataContext is set only here, so assigning WireViewModel later changes the property
            // but not the binding source.
            this.DataContext = WireViewModel;

            this.InitializeUserInterface();
            AppIcon();
            this.Construct();
        }

        private void Construct()
        {
            // The colour button row stays collapsed, so the four icon buttons are built but not
            // shown.
            this.ButtonPanel.Visibility = Visibility.Collapsed;
            this.ColorOneButton.Content = new Image()
            {
                Source = this.PlusIcon,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };
            this.ColorTwoButton.Content = new Image()
            {
                Source = this.ListIcon,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };
            this.ColorThreeButton.Content = new Image()
            {
                Source = this.RefreshIcon,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };
            this.ColorFourButton.Content = new Image()
            {
                Source = this.ColorIcon,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center
            };
        }
        private void ColorSelectionElement()
        {
            try
            {
                // Clear runs first so that only the current wire stays coloured. Any exception is
                // swallowed, and one thrown after Clear skips Raise, which leaves the model as it
                // was last raised.
                externalSelectionColor.Clear();
                var color = WireViewModel.ElementSelected.GetColor();
                externalSelectionColor.Add(WireViewModel.ElementSelected.ElementIds, color);
                externalSelectionColor.Raise();
            }
            catch { }
        }

        private void AcceptButton(object sender, RoutedEventArgs e)
        {
            try { this.DialogResult = true; } catch { this.Close(); }
        }
        private void CancelButton(object sender, RoutedEventArgs e)
        {
            try { this.DialogResult = false; } catch { this.Close(); }
        }
        private void AcceptButtonEx(object sender, RoutedEventArgs e)
        {
            // SelectElements is static, so turning it on affects every instance. Nothing in this
            // window turns it off again.
            ExternalElementColorStatic.SelectElements = true;
            ColorSelectionElement();
        }

        private void ItemComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ColorSelectionElement();
        }
        private void Window_ContentRendered(object sender, System.EventArgs e)
        {
            ItemComboBox.Focus();
            // When nothing is chosen, selecting the first item fires SelectionChanged, which
            // colours that wire as soon as the window appears.
            if(ItemComboBox.SelectedIndex == -1)
            {
                ItemComboBox.SelectedIndex = 0;
            }
        }
        private void OnWindowClosing(object sender, CancelEventArgs e)
        {
            externalSelectionColor.Clear();
            externalSelectionColor.Raise();
        }
        private void InitializeUserInterface()
        {
            this.PreviewKeyDown += new KeyEventHandler(this.HandleWindowKeyDown);
        }

        private Key lastKey = Key.None;
        private void HandleWindowKeyDown(object sender, KeyEventArgs e)
        {
            // Only two Escape presses in a row close the window. Any other key in between resets
            // the pair, so a single Escape, such as one that closes the drop-down, leaves the
            // dialog open.
            if (e.Key == Key.Escape && lastKey == Key.Escape)
            {
                Close();
            }
            this.lastKey = e.Key;
        }

        public void multilineDisable()
        {
        }

        public void noIcon()
        {
            // Replaces the icon with a 1x1 Bgra32 bitmap built from a new four-byte buffer with a
            // stride of four.
            this.Icon = System.Windows.Media.Imaging.BitmapSource.Create(
                1, 1, 96, 96,
                PixelFormats.Bgra32, null,
                new byte[4], 4);
        }
        public void AppIcon()
        {
            var bitmap = App.Icon();
            if(bitmap != null)
                this.Icon = bitmap;
        }
        public string Text { get => this.ItemComboBox.Text; }

        /// <summary>
        /// Each access builds a new bitmap from the resource string. Each of these properties is
        /// read once, in Construct.
        /// </summary>
        private ImageSource ListIcon => zalrator.Revit.UI.BitmapExtension.GetBitmapSource(StringTable.GetString262());
        private ImageSource RefreshIcon => zalrator.Revit.UI.BitmapExtension.GetBitmapSource(StringTable.GetString263());
        private ImageSource ColorIcon => zalrator.Revit.UI.BitmapExtension.GetBitmapSource(StringTable.GetString264());
        private ImageSource PlusIcon => zalrator.Revit.UI.BitmapExtension.GetBitmapSource(StringTable.GetString267());
    }
}
