/*
 * Keeps a ListBox's selected items and a bound list in step in both directions, through an
 * attached SelectedItems property. Each new value of the property unhooks the previous binder
 * stored on the list box. It then builds a new one that copies the list into the selection and
 * subscribes to the list box's SelectionChanged, and to the list's CollectionChanged when the list
 * is observable. Each handler checks before adding, so when a change echoes back from the other
 * side, no duplicate is added. A null value gets no new binder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace zalrator.WireInConduit.Revit.Views.Utils
{
    public class BindableListBox
    {
        private const string SelectedItemsBinderPropertyName = "SelectedItemsBinder";
        private const string SelectedItemsPropertyName = "SelectedItems";
        /// <summary>
        /// Private slot on each list box that holds the live binder, so it can be unhooked when the
        /// bound list is replaced.
        /// </summary>
        private static readonly DependencyProperty SelectedItemsBinderProperty = DependencyProperty.RegisterAttached(SelectedItemsBinderPropertyName, typeof(SelectedItemsBinder), typeof(BindableListBox));
        private static SelectedItemsBinder GetSelectedItemsBinder(DependencyObject d) => (SelectedItemsBinder)d.GetValue(SelectedItemsBinderProperty);
        private static void SetSelectedItemsBinder(DependencyObject d, SelectedItemsBinder value) => d.SetValue(SelectedItemsBinderProperty, value);
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.RegisterAttached(SelectedItemsPropertyName, typeof(IList), typeof(BindableListBox), new FrameworkPropertyMetadata(default(object), new PropertyChangedCallback(OnSelectedItemsPropertyChanged)));

        public class SelectedItemsBinder
        {
            private ListBox listBox;
            private IList collection;

            /// <summary>
            /// The list is enumerated to seed the selection, so it must not be null.
            /// </summary>
            public SelectedItemsBinder(ListBox listBox, IList collection)
            {
                this.listBox = listBox;
                this.collection = collection;

                if (this.listBox.SelectionMode == SelectionMode.Single)
                {
                    // Avoid some looping
                    this.listBox.SelectionMode = SelectionMode.Extended;
                }

                // Clearing before copying drops any selection made before binding.
                // SelectionChanged is only handled after Bind subscribes, so seeding the selection
                // does not write back into the list.
                this.listBox.SelectedItems.Clear();
                foreach (var item in this.collection)
                {
                    this.listBox.SelectedItems.Add(item);
                }
            }

            public void Bind()
            {
                this.listBox.SelectionChanged += this.OnListBox_SelectionChanged;
                if (this.collection is INotifyCollectionChanged observable)
                {
                    observable.CollectionChanged += this.OnCollection_Changed;
                }
            }

            public void UnBind()
            {
                if (this.listBox != null)
                {
                    this.listBox.SelectionChanged -= this.OnListBox_SelectionChanged;
                }
                if (this.collection != null && this.collection is INotifyCollectionChanged observable)
                {
                    observable.CollectionChanged -= this.OnCollection_Changed;
                }
            }

            /// <summary>
            /// Copies list edits into the selection. A reset clears the selection, new items are
            /// selected unless they already are, and removed items are unselected. Selecting an
            /// item raises SelectionChanged, whose handler finds the item already in the list and
            /// adds nothing, so the loop stops there.
            /// </summary>
            void OnCollection_Changed(object sender, NotifyCollectionChangedEventArgs e)
            {
                if (e.Action == NotifyCollectionChangedAction.Reset)
                    this.listBox.SelectedItems.Clear();

                foreach (var item in e.NewItems ?? (new object[] { }))
                {
                    if (this.listBox.SelectedItems.Contains(item))
                        continue;

                    this.listBox.SelectedItems.Add(item);
                }

                foreach (var item in e.OldItems ?? (new object[] { }))
                {
                    this.listBox.SelectedItems.Remove(item);
                }
            }

            /// <summary>
            /// Copies user selection into the list: items added to the selection go in once each,
            /// and items removed from it come out.
            /// </summary>
            void OnListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
            {
                foreach (var item in e.AddedItems ?? (new object[] { }))
                {
                    if (!this.collection.Contains(item))
                        this.collection.Add(item);
                }

                foreach (var item in e.RemovedItems ?? (new object[] { }))
                {
                    this.collection.Remove(item);
                }
            }
        }

        private static void OnSelectedItemsPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var oldBinder = GetSelectedItemsBinder(d);
            if (oldBinder != null)
            {
                oldBinder.UnBind();
            }

            // Only a ListBox given a list gets a new binder; for any other element, or a null
            // value, the old binder is just unhooked. The new value is cast to IList.
            if (d is ListBox listBox && e.NewValue != null)
            {
                SetSelectedItemsBinder(d, new SelectedItemsBinder(listBox, (IList)e.NewValue));
                GetSelectedItemsBinder(d).Bind();
            }
        }

        public static void SetSelectedItems(Selector element, IList value) => element.SetValue(SelectedItemsProperty, value);
        public static System.Collections.IEnumerable GetSelectedItems(Selector element) => (System.Collections.IEnumerable)element.GetValue(SelectedItemsProperty);
    }
}
