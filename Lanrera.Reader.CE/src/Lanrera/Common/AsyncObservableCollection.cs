/*
 * Each mutation, whether adding a range, clearing, inserting, moving, removing or setting, is
 * wrapped in a closure and handed to UIThread. UIThread runs the closure, which calls the matching
 * Real method, and that method forwards to the base implementation. Because UIThread only invokes
 * the action, every change completes on the caller's thread before the override returns. AddRange
 * differs from the other mutations in pausing the caller afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Lanrera.Common
{
    public class AsyncObservableCollection<T> : BulkObservableCollection<T>
    {
        public AsyncObservableCollection() : base() { }

        #region Private methods

        /// <summary>
        /// Invokes the action synchronously on the current thread, with no switch to another
        /// thread, so any exception from the base mutation reaches the caller directly.
        /// </summary>
        void UIThread(Action action)
        {
            action();
        }

        #endregion

        #region BulkObservableCollection Methods

        public override void AddRange(IEnumerable<T> items)
        {
            Action action = () => AddRangeReal(items);
            this.UIThread(action);
            // Blocks the calling thread for 200 milliseconds after every AddRange call, including
            // one with an empty sequence.
            Thread.Sleep(200);
        }

        #endregion

        #region ObservableCollection Methods

        protected override void ClearItems()
        {
            Action action = () => ClearItemsReal();
            this.UIThread(action);
        }

        protected override void InsertItem(int index, T item)
        {
            Action action = () => InsertItemReal(index, item);
            this.UIThread(action);
        }

        protected override void MoveItem(int oldIndex, int newIndex)
        {
            Action action = () => MoveItemReal(oldIndex, newIndex);
            this.UIThread(action);
        }

        protected override void RemoveItem(int index)
        {
            Action action = () => RemoveItemReal(index);
            this.UIThread(action);
        }

        protected override void SetItem(int index, T item)
        {
            Action action = () => SetItemReal(index, item);
            this.UIThread(action);
        }

        #endregion

        #region ObservableCollection Real Methods

        /// <summary>
        /// Each Real method calls the base member explicitly, because calling the overridden member
        /// on this instance would route back through UIThread and recurse without end.
        /// </summary>
        private void AddRangeReal(IEnumerable<T> items)
        {
            base.AddRange(items);
        }

        private void ClearItemsReal()
        {
            base.ClearItems();
        }

        private void InsertItemReal(int index, T item)
        {
            base.InsertItem(index, item);
        }

        private void MoveItemReal(int oldIndex, int newIndex)
        {
            base.MoveItem(oldIndex, newIndex);
        }

        private void RemoveItemReal(int index)
        {
            base.RemoveItem(index);
        }

        private void SetItemReal(int index, T item)
        {
            base.SetItem(index, item);
        }

        #endregion

    }
}
