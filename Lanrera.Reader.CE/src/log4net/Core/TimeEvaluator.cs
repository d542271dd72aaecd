using System;
using System.Runtime.CompilerServices;
namespace log4net.Core
{
	/// <summary>
	/// An evaluator that triggers after a specific time interval.
	/// </summary>
	public class TimeEvaluator : ITriggeringEventEvaluator
	{
		/// <summary>
		/// The interval is counted in seconds; 3600 is the one-hour default that the parameterless
		/// constructor documents.
		/// </summary>
		private int m_interval = 3600;
		/// <summary>
		/// Starting the last timestamp one hour back equals the 3600-second default, so the first
		/// check already sees a full interval as elapsed.
		/// </summary>
		private DateTime m_lastTimestamp = DateTime.Now.AddHours(-1);

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Defaults the interval to 3600 seconds = 1 hour.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeEvaluator() { }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Triggers a trigger event after a specific time interval 
		/// in seconds.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TimeEvaluator(int interval) { }

		/// <summary>
		/// Gets or sets the time interval.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Gets or sets the time interval in seconds.
		/// </para>
		/// </remarks>
		public int Interval
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { }
		}

		/// <summary>
		/// Tests if the interval is enough to trigger.
		/// </summary>
		/// <param name="loggingEvent">The logging event to be looked at.</param>
		/// <returns>True if the interval has elapsed.</returns>
		/// <remarks>
		/// <para>
		/// Implementation of <see cref="ITriggeringEventEvaluator"/> interface.
		/// Tests if the interval is enough to trigger.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsTriggeringEvent(LoggingEvent loggingEvent)
		{
			return true;
		}
	}
}
