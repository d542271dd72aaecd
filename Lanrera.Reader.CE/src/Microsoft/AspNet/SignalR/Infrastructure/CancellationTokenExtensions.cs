/*
 * Attaches a callback to a cancellable token so that exactly one of two outcomes happens:
 * cancellation runs the callback, or disposal removes the registration. SafeRegister wraps the
 * callback and its state in a CallbackState and registers Cancel on the token through
 * _tokenRegister. It returns a DisposableAction whose disposal reaches TryDispose. Cancel and
 * TryDispose share one CallbackState flag. Whichever flips it first acts, and the other does
 * nothing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace Microsoft.AspNet.SignalR.Infrastructure
{
    internal static class CancellationTokenExtensions
    {
        private delegate CancellationTokenRegistration RegisterDelegate(ref CancellationToken token, Action<object> callback, object state);

        private static readonly RegisterDelegate _tokenRegister = ResolveRegisterDelegate();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IDisposable SafeRegister(this CancellationToken cancellationToken, Action<object> callback, object state)
        {
            if (cancellationToken.CanBeCanceled)
            {
                var callbackState = new CallbackState(callback, state);

                // The token is passed by ref through the delegate. ResolveRegisterDelegate's
                // lambda then calls Register(callback, state) on it.
                CancellationTokenRegistration registration = _tokenRegister(ref cancellationToken, s => Cancel(s), callbackState);

                var disposableState = new CancellationTokenDisposable(callbackState, registration);

                return new DisposableAction(s => Dispose(s), disposableState);
            }

            // Tokens that can never be canceled get null instead of a disposable, so callers must
            // check for null before disposing.
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Cancel(object state)
        {
            var callbackState = (CallbackState)state;

            // If disposal has already claimed the flag, the user callback is skipped even though
            // the token fired.
            if (callbackState.TrySetCalled())
            {
                callbackState.Complete();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Dispose(object state)
        {
            ((CancellationTokenDisposable)state).TryDispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static RegisterDelegate ResolveRegisterDelegate()
        {
            return (ref CancellationToken token, Action<object> callback, object state) => token.Register(callback, state);
        }

        private class CancellationTokenDisposable
        {
            private readonly object _callbackState;
            private readonly CancellationTokenRegistration _registration;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CancellationTokenDisposable(CallbackState callbackState, CancellationTokenRegistration registration)
            {
                _callbackState = callbackState;
                _registration = registration;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void TryDispose()
            {
                var callbackState = (CallbackState)_callbackState;

                if (callbackState.TrySetCalled())
                {
                    // The registration is disposed only when disposal wins the flag. If Cancel won
                    // first, the callback has already run and nothing more happens here.
                    _registration.Dispose();
                }
            }
        }

        private class CallbackState
        {
            private readonly Action<object> _callback;

            private readonly object _state;

            private int _called;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public CallbackState(Action<object> callback, object state)
            {
                _callback = callback;
                _state = state;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool TrySetCalled()
            {
                // Moves _called from 0 to 1 atomically. Only the first caller sees 0 and gets
                // true; every later call sees 1 and gets false.
                return Interlocked.CompareExchange(ref _called, 1, 0) == 0;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void Complete()
            {
                _callback(_state);
            }
        }
    }
}
