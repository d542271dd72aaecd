/*
 * Runs changes to the collection on the WPF application dispatcher from a background task, so code
 * on other threads can add to it and change it. Each async method wraps one base-class change in a
 * lambda and hands it to CheckValidAndInvokeAsync. That helper starts a task that calls the
 * dispatcher synchronously, and the returned Task completes once the change has run.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Norradex.Common
{
    public class AsyncObservableCollection<T> : BulkObservableCollection<T>
    {
        private Task CheckValidAndInvokeAsync(Action a)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // If no Application or dispatcher exists, the action is skipped and the task
                    // still completes without error.
                    if (Application.Current != null && Application.Current.Dispatcher != null)
                        Application.Current.Dispatcher.Invoke(a);
                }
                catch (TaskCanceledException taskCanceledException)
                {
                    // Could be a normal circumstance... e.g. app closing.
                }
                catch (Exception ex)
                {
                    // Any other exception leaves the task body, so the returned Task is faulted
                    // and the caller sees the exception when awaiting it.
                    throw;
                }
            });
        }

        public Task AddRangeAsync(IEnumerable<T> items)
        {
            return CheckValidAndInvokeAsync(() => AddRange(items));
        }

        protected Task ClearItemsAsync()
        {
            return CheckValidAndInvokeAsync(() => ClearItems());
        }

        protected Task InsertItemAsync(int index, T item)
        {
            return CheckValidAndInvokeAsync(() => InsertItem(index, item));
        }

        protected Task RemoveItem(int index)
        {
            return CheckValidAndInvokeAsync(() => RemoveAt(index));
        }

        protected Task SetItem(int index, T item)
        {
            return CheckValidAndInvokeAsync(() => base.SetItem(index, item));
        }
    }
}
