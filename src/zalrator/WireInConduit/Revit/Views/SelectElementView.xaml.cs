/*
 * Lets the user narrow a list of elements with a filter, take the filtered set as the selection,
 * and then confirm or cancel. The static ShowDialog builds the view, lets the caller adjust it,
 * shows it modally and returns the selection cast back to T. The nested ElementsViewModel owns the
 * source list, the filtered view bound to the ListBox, and the selected collection, and its
 * commands close the window through DialogResult. Select replaces the selection with whatever
 * passes the filter at that moment.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using zalrator.Revit.Mvvm;
using zalrator.Revit.Mvvm.Utils;
using zalrator.Revit.UI;
using zalrator.WireInConduit.Models;
using zalrator.WireInConduit.Revit.Views.Extensions;
using Resources;

namespace zalrator.WireInConduit.Revit.Views
{
    /// <summary>
    /// Interaction logic for SelectElementView.xaml
    /// </summary>
    public partial class SelectElementView : Window
    {
        private ElementsViewModel viewModel;
        public ElementsViewModel GetViewModel() => viewModel;

        public SelectElementView(IEnumerable<object> elements, string title = "Select Elements")
        {
            if (!string.IsNullOrEmpty(title))
            {
                this.Title = title;
            }

            // DataContext is set before InitializeComponent so the command and list bindings
            // resolve when the XAML loads.
            this.viewModel = new ElementsViewModel(this, elements);
            this.DataContext = this.viewModel;

            this.Icon = StringTable.GetString209().GetBitmapSource();

            InitializeComponent();

            this.InitializeWindow();
        }

        public IEnumerable<object> GetSelectedElements()
        {
            // Returns the view model's own collection, not a copy.
            return this.viewModel.ElementsSelected;
        }
        public static IEnumerable<T> ShowDialog<T>(IEnumerable<T> elements, string title = "Select Elements", Action<SelectElementView> beforeOpen = null)
        {
            // An empty input skips the window and returns an empty sequence, as does any result
            // other than OK. OfType<object> also drops null items, so they can never be selected.
            if (elements.Any())
            {
                var view = new SelectElementView(elements.OfType<object>(), title);

                beforeOpen?.Invoke(view);

                view.ShowDialog();

                if (view.DialogResult == true)
                {
                    return view.GetSelectedElements().OfType<T>();
                }
            }
            return Enumerable.Empty<T>();
        }

        private void InitializeWindow()
        {
            this.Width = 400;
            this.Height = 440;
            // The minimum size equals the initial 400 by 440, so the window cannot shrink.
            this.MinWidth = Width;
            this.MinHeight = Height;
            this.InitializeWindow(true);
            this.InitializeCloseEvents();
        }

        public class ElementsViewModel : ObservableObject
        {
            private FilteredCollectionView<object> filteredElements;
            private ObservableCollection<object> elements;

            public IRelayCommand CommandOk => new RelayCommand(OK);
            public IRelayCommand CommandCancel => new RelayCommand(Cancel);
            public IRelayCommand CommandSelect => new RelayCommand(SelectWires);

            public FilteredCollectionView<object> FilteredElements { get => filteredElements; private set => filteredElements = value; }
            public ObservableCollection<object> Elements { get => elements; private set => elements = value; }

            public ObservableCollection<object> ElementsSelected => elementsSelected;
            private ObservableCollection<object> elementsSelected = new ObservableCollection<object>();

            private Window window;
            public ElementsViewModel(Window window, IEnumerable<object> elements)
            {
                this.window = window;
                this.window.Loaded += Window_Loaded;

                this.ElementsSelected.Clear();

                this.Elements = new ObservableCollection<object>(elements);
                this.FilteredElements = new FilteredCollectionView<object>(this.Elements, FilterComparer, default);
            }

            private bool FilterComparer(object element, string filterText)
            {
                // The StringTable.GetString303 value is checked first, so that text shows only
                // elements already selected instead of being searched for. Null or empty text
                // shows everything. Any other text matches without regard to case; for example,
                // "dev" keeps an item whose text is "Device 3".
                if (filterText == StringTable.GetString303())
                {
                    return !(this.ElementsSelected.IndexOf(element) == -1);
                }
                if (string.IsNullOrEmpty(filterText))
                {
                    return true;
                }
                return !(element.ToString().IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase) == -1);
            }

            private void CloseDialog(bool dialogResult = true)
            {
                try
                {
                    // Setting DialogResult closes a modal window. The catch closes a window shown
                    // without ShowDialog, where the assignment throws.
                    this.window.DialogResult = dialogResult;
                }
                catch { this.window.Close(); }
            }
            private void OK()
            {
                this.CloseDialog(true);
            }
            private void Cancel()
            {
                this.CloseDialog(false);
            }

            private void SelectWires()
            {
                // Takes a snapshot of the items currently passing the filter. With 10 elements of
                // which 3 contain the text, ElementsSelected holds those 3, and later filter
                // changes do not alter it. Focus then moves to the next control.
                this.ElementsSelected.Clear();
                foreach (var item in FilteredElements)
                {
                    this.ElementsSelected.Add(item);
                }
                (FocusManager.GetFocusedElement(this.window) as FrameworkElement).MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
            }

            private void Window_Loaded(object sender, RoutedEventArgs e)
            {
                // Moving focus to the first focusable control on load lets keyboard input start in
                // the window without a click.
                this.window.MoveFocus(new TraversalRequest(FocusNavigationDirection.First));
            }
        }
    }
}
