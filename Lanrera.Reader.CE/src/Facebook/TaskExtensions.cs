using System;
using Facebook;
using System.Windows.Forms;
using System.Timers;

namespace Facebook
{
	internal static class TaskExtensions
	{
		public static System.Threading.Tasks.Task<T2> Then<T1, T2>(this System.Threading.Tasks.Task<T1> first, Func<T1, T2> next)
		{
			System.Threading.Tasks.TaskCompletionSource<T2> tcs = new System.Threading.Tasks.TaskCompletionSource<T2>();

			Action<System.Threading.Tasks.Task<T1>> continuation = delegate(System.Threading.Tasks.Task<T1> task)
			{
				try
				{
					// Passing InnerExceptions keeps the returned task's AggregateException flat
					// rather than nesting the original one.
					if (first.IsFaulted)
						tcs.TrySetException(first.Exception.InnerExceptions);
					else if (first.IsCanceled)
						tcs.TrySetCanceled();
					else
						tcs.TrySetResult(next(first.Result));
				}
				catch (Exception e)
				{
					// An exception thrown by next faults the returned task instead of escaping the
					// continuation.
					tcs.TrySetException(e);
				}
			};
			first.ContinueWith(continuation, System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously);
			return tcs.Task;
		}
	}
}
