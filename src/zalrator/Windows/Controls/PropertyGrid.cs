/*
 * A code-only control that lists the properties of the object in its DataContext, one row each,
 * and rebuilds whenever the DataContext changes. Each row shows the property's name beside a
 * TextBox bound two-way to the property.
 */
using System.ComponentModel;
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
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(source))
            {
                var label = new TextBlock
                {
                    Text = property.DisplayName,
                    Margin = new Thickness(4, 2, 8, 2),
                    VerticalAlignment = VerticalAlignment.Center
                };
                // The path holds the descriptor itself, so names that are no identifiers (the
                // global parameters' names) bind as well.
                var binding = new Binding
                {
                    Path = new PropertyPath("(0)", property),
                    Source = source,
                    Mode = BindingMode.TwoWay
                };
                var editor = new TextBox { Margin = new Thickness(0, 2, 4, 2) };
                editor.SetBinding(TextBox.TextProperty, binding);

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
