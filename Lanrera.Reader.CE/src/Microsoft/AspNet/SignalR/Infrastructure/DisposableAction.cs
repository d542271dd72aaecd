/*
 * Wraps a callback and its state as an IDisposable. The callback runs on the first Dispose and is
 * then cleared, so later Dispose calls do nothing.
 */
using System;
using System.Runtime.CompilerServices;

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    internal class DisposableAction : IDisposable
    {
        /// <summary>
        /// Empty wraps a no-op action, so disposing it has no visible effect.
        /// </summary>
        public static readonly DisposableAction Empty = new DisposableAction(() => { });

        private Action<object> _callback;
        private readonly object _state;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisposableAction(Action action)
            : this(state => action(), state: null)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisposableAction(Action<object> action, object state)
        {
            _callback = action;
            _state = state;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_callback != null)
                {
                    _callback(_state);
                    // Clearing the callback after invoking it keeps repeat Dispose calls from
                    // running it again.
                    _callback = null;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            GC.SuppressFinalize(this);

            Dispose(disposing: true);
        }
    }
}
