using System;
using System.Threading;
using System.Threading.Tasks;

namespace Lanrera.Common
{
    ///<summary>Provides timer functionality that does not block a thread while waiting for the next iteration to occur.</summary>
    public sealed class Timer : CancellationTokenSource
    {
        private readonly Action<object> callback;
        private readonly object state;
        private bool waitForCallbackBeforeNextPeriod;
        private CancellationTokenSource callbackTokenSource;
        private CancellationTokenSource linkedTokenSource;
        
        ///<summary>Initializes a new instance of a timer with the specified callback, state and interval.</summary>
        ///<param name="callback">Provides what will occur when the time has elapsed.</param>
        ///<param name="state">Provides a user-supplied parameter that is provided to <paramref name="callback"/>.</param>
        ///<param name="dueTime">Delta period from <see cref="Timer"/> creation when <paramref name="callback"/> is invoked the first time.</param>
        ///<param name="period">Delta period between successive <paramref name="callback"/> invocations.</param>
        public Timer(Action<object> callback, object state, TimeSpan dueTime, TimeSpan period, bool waitForCallbackBeforeNextPeriod = false)
        {
            if (callback == null) throw new ArgumentNullException("callback");
            if (dueTime < TimeSpan.Zero && dueTime != Timeout.InfiniteTimeSpan) throw new ArgumentOutOfRangeException("dueTime");
            if (period < TimeSpan.Zero && period != Timeout.InfiniteTimeSpan) throw new ArgumentOutOfRangeException("period");
            
            this.callback = callback;
            this.state = state;
            this.waitForCallbackBeforeNextPeriod = waitForCallbackBeforeNextPeriod;
            // The first delay starts here, so dueTime counts from construction; an infinite
            // dueTime waits for Change.
            createTask(dueTime, period);
        }
        
        public void Change(TimeSpan dueTime, TimeSpan period)
        {
            if (dueTime < TimeSpan.Zero && dueTime != Timeout.InfiniteTimeSpan) throw new ArgumentOutOfRangeException("dueTime");
            if (period < TimeSpan.Zero && period != Timeout.InfiniteTimeSpan) throw new ArgumentOutOfRangeException("period");

            // Cancel the pending callback operation and all timer chains
            if (callbackTokenSource != null) callbackTokenSource.Cancel();

            createTask(dueTime, period);
        }
        
        
        /// <summary>
        /// Each call starts an independent chain, and only the latest token source is kept. Only
        /// Change cancels the previous chain before calling this.
        /// </summary>
        public void createTask(TimeSpan dueTime, TimeSpan period)
        {
            // Create a new callback token to enable a new callback operation
            callbackTokenSource = new CancellationTokenSource();
            
            // Create a linked token that is the union of the callback and dispose cancellation token.
            linkedTokenSource = CancellationTokenSource.CreateLinkedTokenSource(callbackTokenSource.Token, this.Token);
            // This token is cancelled either by Change (via callbackTokenSource) or by Dispose
            // (via this.Token), and either one ends the delay loop.
            var linkedToken = linkedTokenSource.Token;

            // Start the chain of timer callback tasks
            Task.Delay(dueTime, linkedToken).ContinueWith(async (t, s) => {
                var tuple = (Tuple<Action<object>, object>)s;
                // With a zero period, Task.Delay completes at once, so callbacks are queued back
                // to back until cancellation.
                for (; ; )
                {
                    // Execute the callback in a new System.Threading.Tasks.Task
                    Task task = Task.Run(() => tuple.Item1(tuple.Item2));
                    
                    // If no periods are remaining, return (end timer tasks)
                    if (period == TimeSpan.FromMilliseconds(System.Threading.Timeout.Infinite)) return;

                    // When set, the next delay starts only after the callback task finishes, so
                    // runs never overlap and the interval is measured from the end of each run.
                    // For example, with dueTime 2s, period 5s and a 1s callback, runs start at 2s,
                    // 8s and 14s. Without it they start at 2s, 7s and 12s and may overlap.
                    if (waitForCallbackBeforeNextPeriod)
                        await task.ContinueWith(_ => Task.Delay(period, linkedToken), linkedToken).Unwrap().ConfigureAwait(false);
                    else await Task.Delay(period, linkedToken).ConfigureAwait(false);
                }
            }, Tuple.Create(callback, state), linkedToken);
        }

        /// <summary>
        /// Cancelling this token also cancels every linked token, stopping the chain before the
        /// source is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Mark this token as Canceled before calling the base type's Dispose
            Cancel();
            base.Dispose(disposing);
        }
    }
}
