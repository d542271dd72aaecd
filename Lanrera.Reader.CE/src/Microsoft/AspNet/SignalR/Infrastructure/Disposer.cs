using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    /// <summary>
    /// Holds one resource that may be set before or after Dispose; either way that resource is
    /// disposed once.
    /// </summary>
    internal class Disposer : IDisposable
    {
        // A singleton that marks a disposed Disposer. The _value field holds references of type
        // object, so it can take part in Interlocked operations.
        private static readonly object _lock = new object();

        // The _value field is only ever set using Interlocked operations.
        private object _value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Set(IDisposable disposable)
        {
            if (disposable == null)
            {
                throw new ArgumentNullException("disposable");
            }

            // Stores the value only while the field is still null; a non-null result is the
            // disposed marker or an earlier resource.
            object originalValue = Interlocked.CompareExchange(ref _value, disposable, null);

            if (originalValue == _lock)
            {
                // Dispose has already been called, so the new value is released at once.
                disposable.Dispose();
            }
            else if (originalValue != null)
            {
                throw new InvalidOperationException(Resources.Error_DisposableAlreadySet);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Atomically mark this disposer as disposed to avoid races with the
                // Set method when this disposer is used before being initialized.
                var disposable = Interlocked.Exchange(ref _value, _lock) as IDisposable;

                // Null when nothing was set or Dispose already ran, since the marker is not
                // IDisposable, so a repeated Dispose does nothing.
                if (disposable != null)
                {
                    disposable.Dispose();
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
