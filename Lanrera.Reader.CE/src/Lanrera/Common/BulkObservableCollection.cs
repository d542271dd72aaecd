/*
 * Observable collection whose AddRange adds many items while per-item change events are muted,
 * then raises one Reset event.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Lanrera.Common
{
    [LicenseProvider(typeof(Licenser))]
    public class BulkObservableCollection<T> : ObservableCollection<T>
    {
        private bool _suppressNotification;

        public virtual void AddRange(IEnumerable<T> items)
        {
            if (items == null)
                return;

            // Only CollectionChanged is muted; each Add still raises the Count and indexer
            // property notifications.
            _suppressNotification = true;
            try
            {
                foreach (var item in items)
                    Add(item);
            }
            finally
            {
                // If enumeration throws, the flag is still cleared but no Reset is raised, and the
                // items already added stay.
                _suppressNotification = false;
            }
            // This is raised even when items is empty.
            base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (!_suppressNotification)
            {
                base.OnCollectionChanged(e);
            }
        }

        static BulkObservableCollection()
        {
            LicenseManager.Validate(typeof(BulkObservableCollection<T>));
        }
    }
}
