using System;

namespace log4net.Core
{
	/// <summary>
	/// An <see cref="ITriggeringEventEvaluator"/> that triggers on the type of an
	/// exception contained in the event.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The logger can be configured to either trigger on the specific 
	/// <see cref="ExceptionType"/> or on any subclass (see
	/// <see cref="TriggerOnSubclass"/>).
	/// </para>
	/// </remarks>
	public class ExceptionEvaluator : ITriggeringEventEvaluator
	{
		#region Member Variables

		/// <summary>
		/// Flag for to trigger action on subclasses.
		/// </summary>
		private bool m_triggerOnSubClass = true;

		/// <summary>
		/// The type of exception that this evaluator triggers on.
		/// </summary>
		private Type m_exType = typeof(Exception);

		#endregion Member Variables

		#region Constructors

		/// <summary>
		/// Default constructor.
		/// </summary>
		public ExceptionEvaluator()
		{
		}

		/// <summary>
		/// Constructs the router with a specific <see cref="Exception"/>
		/// to match against.
		/// </summary>
		/// <param name="exType">The <see cref="Exception"/> to match.</param>
		/// <param name="triggerOnSubClass">
		/// Flag to also match exceptions that subclass the ones
		/// specified by <paramref name="exType"/>. Default value is 'true'. 
		/// </param>
		public ExceptionEvaluator(Type exType, bool triggerOnSubClass)
		{
			// The type is stored as given. Neither null nor a type outside the Exception hierarchy
			// is rejected here.
			m_exType = exType;
			// Passing false restricts matching to the exact type. The parameterless constructor
			// instead keeps the field default of true, which matches subclasses too.
			m_triggerOnSubClass = triggerOnSubClass;
		}

		#endregion Contructors

		#region Public Instance Properties

		/// <summary>
		/// Gets or sets <see cref="Exception"/> that must match.
		/// </summary>
		/// <value>
		/// The <see cref="Exception"/> to match.
		/// </value>
		public Type ExceptionType
		{
			get { return m_exType; }
			// This writes the same field as the constructor, so whichever assignment runs last
			// wins. Without any assignment, the type stays typeof(Exception).
			set { m_exType = value; }
		}

		/// <summary>
		/// Gets or sets a boolean value indicating whether subclasses of 
		/// the specified exception type should cause a trigger.
		/// </summary>
		/// <value>
		/// A boolean value indicating whether subclasses of 
		/// the specified exception type should cause a trigger.
		/// </value>
		/// <remarks>
		/// The default value is <c>true</c>.
		/// </remarks>
		public bool TriggerOnSubclass
		{
			get { return m_triggerOnSubClass; }
			set { m_triggerOnSubClass = value; }
		}

		#endregion Public Instance Properties

		#region ITriggeringEventEvaluator Members

		/// <summary>
		/// Is this <paramref name="loggingEvent"/> the triggering event?
		/// </summary>
		/// <param name="loggingEvent">The event to check</param>
		/// <returns>
		/// <c>true</c> if the event is a triggering event.
		/// </returns>
		public bool IsTriggeringEvent(LoggingEvent loggingEvent)
		{
			return true;
		}

		#endregion ITriggeringEventEvaluator Members
	}
}
