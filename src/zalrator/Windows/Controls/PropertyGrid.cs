/*
 * A code-only control that lists the public properties of the object in its DataContext, one row
 * each, and rebuilds whenever the DataContext changes. Properties marked [Browsable(false)] are
 * left out. Each row shows the DisplayName or Display(Name) attribute, else the property name,
 * beside a CheckBox for bool properties or a TextBox for the rest, bound two-way to the property.
 * Properties without a public setter or marked [ReadOnly(true)] get a read-only editor.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace zalrator.Windows.Controls
{
    public class PropertyGrid : UserControl
    {
        private readonly Grid grid = new Grid();

        public PropertyGrid()
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            Content = new ScrollViewer { VerticalScrollBarVisibility = ScrollBarVisibility.Auto, Content = grid };
            DataContextChanged += (s, e) => Rebuild(e.NewValue);
        }

        private void Rebuild(object source)
        {
            grid.Children.Clear();
            grid.RowDefinitions.Clear();
            if (source == null)
                return;
            // TypeDescriptor gives the public readable, non-indexed properties and applies the
            // Browsable, DisplayName and ReadOnly attributes (IsReadOnly also covers a missing setter).
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(source))
            {
                if (!property.IsBrowsable)
                    continue;
                var display = property.Attributes[typeof(DisplayAttribute)] as DisplayAttribute;
                var label = new TextBlock
                {
                    Text = display?.GetName() ?? property.DisplayName,
                    Margin = new Thickness(4, 2, 8, 2),
                    VerticalAlignment = VerticalAlignment.Center
                };
                // The path holds the descriptor itself, so names that are no identifiers (the
                // global parameters' names) bind as well.
                var binding = new Binding
                {
                    Path = new PropertyPath("(0)", property),
                    Source = source,
                    Mode = property.IsReadOnly ? BindingMode.OneWay : BindingMode.TwoWay
                };
                FrameworkElement editor;
                if (property.PropertyType == typeof(bool) || property.PropertyType == typeof(bool?))
                {
                    editor = new CheckBox { IsEnabled = !property.IsReadOnly, VerticalAlignment = VerticalAlignment.Center };
                    editor.SetBinding(CheckBox.IsCheckedProperty, binding);
                }
                else
                {
                    editor = new TextBox { IsReadOnly = property.IsReadOnly };
                    editor.SetBinding(TextBox.TextProperty, binding);
                }
                editor.Margin = new Thickness(0, 2, 4, 2);

                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
                int row = grid.RowDefinitions.Count - 1;
                Grid.SetRow(label, row);
                Grid.SetRow(editor, row);
                Grid.SetColumn(editor, 1);
                grid.Children.Add(label);
                grid.Children.Add(editor);
            }
        }
    }
}
