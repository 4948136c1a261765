/*
 * Sets up a colour window for wire routes. The constructor loads the XAML, sizes the window, gives
 * four buttons images taken from embedded resources, attaches the shared close handling and sets
 * the window icon. Paint colours every circuit's wires (WireViewModel) in the active view, each in
 * its own colour, Select also selects them, Reset and closing the window remove the colours, and
 * Sync applies the window's colours again to the view that is active now.
 */
using System;
using zalrator.Revit.UI;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Core.ExternalEvents;
using zalrator.WireInConduit.Revit.Views.Extensions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for WireRouteColorView.xaml
    /// </summary>
    public partial class WireRouteColorView : Window
    {
        public WireViewModel WireViewModel { get; } = new WireViewModel();

        private readonly ExternalElementColorStatic externalColor = new ExternalElementColorStatic(false, true);

        public WireRouteColorView()
        {
            InitializeComponent();

            InitializeWindow();
            InitializeContent();

            this.InitializeCloseEvents();

            Icon = Resource.WireInConduitLogo.GetBitmapSource();
        }

        /// <summary>
        /// Each of the four buttons gets only an image, right-aligned and centred vertically. In
        /// order, the images are select, paint, reset and sync.
        /// </summary>
        private void InitializeContent()
        {
            // Content
            FirstIconButton.Content = new Image() { Source = SelectImage, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
            SecondIconButton.Content = new Image() { Source = PaintImage, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
            ThirdIconButton.Content = new Image() { Source = ResetImage, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
            FourthIconButton.Content = new Image() { Source = SyncImage, HorizontalAlignment = HorizontalAlignment.Right, VerticalAlignment = VerticalAlignment.Center };
        }

        private void PaintWires(bool select)
        {
            ExternalElementColorStatic.SelectElements = select;
            externalColor.Clear();
            foreach (var wire in WireViewModel.Wires)
                externalColor.Add(wire.ElementIds, wire.GetColor());
            externalColor.Raise();
        }

        private void SelectButton(object sender, RoutedEventArgs e) => PaintWires(true);

        private void PaintButton(object sender, RoutedEventArgs e) => PaintWires(false);

        /// <summary>Also the window's Closing handler.</summary>
        private void ResetButton(object sender, EventArgs e)
        {
            externalColor.Clear();
            externalColor.Raise();
        }

        private void SyncButton(object sender, RoutedEventArgs e) => externalColor.Raise();

        private void InitializeWindow()
        {
            Width = 400;
            Height = 440;

            // The minimums equal the starting size of 400 by 440, so the window can grow but never
            // shrink below that.
            MinWidth = Width;
            MinHeight = Height;

            this.InitializeWindow(true);
        }

        /// <summary>
        /// These properties read the resource each time they are used instead of caching an image.
        /// </summary>
        private ImageSource SelectImage => Resource.Select.GetBitmapSource();
        private ImageSource PaintImage => Resource.Paint.GetBitmapSource();
        private ImageSource ResetImage => Resource.Reset.GetBitmapSource();
        private ImageSource SyncImage => Resource.Sync.GetBitmapSource();
    }
}
