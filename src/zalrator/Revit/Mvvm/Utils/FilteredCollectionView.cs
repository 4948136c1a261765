/*
 * A live, read-only view of the items of a source collection that pass a comparer for the current
 * filter text, in source order. Setting Filter, or any change of the source (when it notifies),
 * raises a Reset so bound lists re-read the view. It uses no WPF types.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace zalrator.Revit.Mvvm.Utils
{
    public class FilteredCollectionView<T> : IEnumerable<T>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        private readonly IEnumerable<T> source;
        private readonly Func<T, string, bool> comparer;
        private string filter;

        public event NotifyCollectionChangedEventHandler CollectionChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        public FilteredCollectionView(IEnumerable<T> source, Func<T, string, bool> comparer, string filter = null)
        {
            this.source = source;
            this.comparer = comparer;
            this.filter = filter;
            if (source is INotifyCollectionChanged notify)
                notify.CollectionChanged += (s, e) => RaiseReset();
        }

        /// <summary>
        /// The text passed to the comparer. Every assignment re-filters, even with the same text,
        /// so it can also be used to refresh a comparer that depends on other state.
        /// </summary>
        public string Filter
        {
            get => filter;
            set
            {
                filter = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Filter)));
                RaiseReset();
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            foreach (var item in source)
            {
                if (comparer(item, filter))
                    yield return item;
            }
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        private void RaiseReset()
        {
            CollectionChanged?.Invoke(this, new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}
