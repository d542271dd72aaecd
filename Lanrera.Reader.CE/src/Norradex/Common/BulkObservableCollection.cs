/*
 * Adds many items to an ObservableCollection while raising one change notification instead of one
 * per item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Threading;

namespace Norradex.Common
{
    public class BulkObservableCollection<T> : ObservableCollection<T>
    {
        public virtual void AddRange(IEnumerable<T> items)
        {
            // Throws if a CollectionChanged handler is already changing this collection.
            CheckReentrancy();

            foreach (var item in items)
            {
                // Writing straight to Items skips InsertItem, so no per-item events fire.
                Items.Add(item);
            }
            // The single Reset tells listeners to reread everything, and it is raised even when
            // items was empty.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // don't notify if no change is being made
            if (e.Action == NotifyCollectionChangedAction.Reset || e.NewItems != null || e.OldItems != null)
                base.OnCollectionChanged(e);
        }
    }
}
