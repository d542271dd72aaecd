using System;
using System.Runtime.CompilerServices;

using log4net.Core;

namespace log4net.Util
{
	/// <summary>
	/// Implementation of Stack for the <see cref="log4net.ThreadContext"/>
	/// </summary>
	/// <remarks>
	/// <para>
	/// Implementation of Stack for the <see cref="log4net.ThreadContext"/>
	/// </para>
	/// <para>
	/// The Stack is not synchronized as each thread has its own stack.
	/// </para>
	/// </remarks>
	public sealed class ThreadContextStack : IFixingRequired
	{
		#region Private Instance Fields

		/// <summary>
		/// The message stack implementation
		/// </summary>
		private System.Collections.Stack m_stack = new System.Collections.Stack();

		#endregion Private Instance Fields

		#region Internal Instance Constructors

		/// <summary>
		/// Internal constructor
		/// </summary>
		/// <remarks>
		/// <para>
		/// Initializes a new instance of the <see cref="ThreadContextStack" /> class.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ThreadContextStack()
		{
		}

		#endregion Internal Instance Constructors

		#region Public Instance Properties

		/// <summary>
		/// The number of messages in the stack
		/// </summary>
		/// <value>
		/// The current number of messages in the stack
		/// </value>
		/// <remarks>
		/// <para>
		/// The current number of messages in the stack. That is
		/// the number of times <see cref="Push"/> has been called
		/// minus the number of times <see cref="Pop"/> has been called.
		/// </para>
		/// </remarks>
		public int Count
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_stack.Count; }
		}

		#endregion Public Instance Properties

		#region Public Instance Methods

		/// <summary>
		/// Clears all the contextual information held in this stack.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Clears all the contextual information held in this stack.
		/// Only call this if you think that this thread is being reused after
		/// a previous call execution which may not have completed correctly.
		/// You do not need to use this method if you always guarantee to call
		/// the <see cref="IDisposable.Dispose"/> method of the returned token on
		/// this stack.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			// After clearing, outstanding tokens find the count at or below their depth, so
			// disposing them removes nothing.
			m_stack.Clear();
		}

		/// <summary>
		/// Removes the top context from this stack.
		/// </summary>
		/// <returns>The message in the context that was removed from the top of this stack.</returns>
		/// <remarks>
		/// <para>
		/// Remove the top context from this stack, and return
		/// it to the caller. If this stack is empty then an
		/// empty string (not <c>null</c>) is returned.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string Pop()
		{
			if (m_stack.Count > 0)
			{
				// An empty stack yields "" here, never null and never an exception.
				return ((StackFrame)m_stack.Pop()).Message;
			}
			return "";
		}

		/// <summary>
		/// Pushes a new context message into this stack.
		/// </summary>
		/// <param name="message">The new context message.</param>
		/// <returns>
		/// An <see cref="IDisposable"/> that can be used to clean up 
		/// the context stack.
		/// </returns>
		/// <remarks>
		/// <para>
		/// Pushes a new context onto this stack. An <see cref="IDisposable"/>
		/// is returned that can be used to clean up this stack. This
		/// can be easily combined with the <c>using</c> keyword to scope the
		/// context.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IDisposable Push(string message)
		{
			// Each frame links to the one below it, so the full message is built once at push
			// time. For example, pushing "A" and then "B" gives a top full message of "A B".
			StackFrame parent = m_stack.Count > 0 ? (StackFrame)m_stack.Peek() : null;
			m_stack.Push(new StackFrame(message, parent));
			int stackDepth = m_stack.Count;
			// The token records the depth from before this push. Disposing it trims the stack back
			// to that depth, removing this frame and any later frames left undisposed. A push onto
			// an empty stack records depth 0, so disposal empties the stack.
			return new AutoPopStackFrame(m_stack, stackDepth - 1);
		}

		#endregion Public Instance Methods

		#region Internal Instance Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetFullMessage()
		{
			// Unlike Pop, an empty stack yields null here, so ToString and GetFixedObject also
			// return null when nothing is pushed.
			if (m_stack.Count > 0)
			{
				return ((StackFrame)m_stack.Peek()).FullMessage;
			}
			return null;
		}

		#endregion Internal Instance Methods

		/// <summary>
		/// Gets the current context information for this stack.
		/// </summary>
		/// <value>The current context information.</value>
		internal System.Collections.Stack InternalStack
		{
			// The getter hands out the live stack. After the setter replaces it, tokens created
			// earlier still trim the old stack and leave the new one untouched.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return m_stack; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { m_stack = value; }
		}

		/// <summary>
		/// Gets the current context information for this stack.
		/// </summary>
		/// <returns>Gets the current context information</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return GetFullMessage();
		}

		/// <summary>
		/// Get a portable version of this object
		/// </summary>
		/// <returns>the portable instance of this object</returns>
		/// <remarks>
		/// <para>
		/// Get a cross thread portable version of this object
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		object IFixingRequired.GetFixedObject()
		{
			// The result is a string snapshot, so it stays unchanged however the stack changes
			// afterwards, including when read on another thread.
			return GetFullMessage();
		}

		#region Inner Classes

        /// <summary>
        /// Inner class used to represent a single context frame in the stack.
        /// </summary>
        /// <remarks>
        /// <para>
        /// Inner class used to represent a single context frame in the stack.
        /// </para>
        /// </remarks>
		private sealed class StackFrame
        {
			#region Private Instance Fields

			private readonly string m_message;
			private readonly StackFrame m_parent;
			/// <summary>
			/// Set only in the constructor, so a frame never changes once it is created.
			/// </summary>
			private string m_fullMessage;

			#endregion Private Instance Fields

			#region Private Instance Constructors

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="text">The message for this context.</param>
            /// <param name="parent">The parent context in the chain.</param>
            /// <remarks>
            /// <para>
            /// Initializes a new instance of the <see cref="StackFrame" /> class
            /// with the specified message.
            /// </para>
            /// </remarks>
            [MethodImpl(MethodImplOptions.NoInlining)]
			internal StackFrame(string text, StackFrame parent)
			{
				m_message = text;
				m_parent = parent;
                if (parent != null)
				{
					// string.Concat treats a null text as empty, so parent "A" with a null text
					// gives "A ".
					m_fullMessage = string.Concat(parent.FullMessage, " ", text);
				}
				else
				{
					m_fullMessage = text;
				}
			}

            #endregion Private Instance Constructors

            #region Internal Instance Properties

            /// <summary>
            /// Get the message.
            /// </summary>
            /// <value>The message.</value>
            /// <remarks>
            /// <para>
            /// Get the message.
            /// </para>
            /// </remarks>
            internal string Message
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return m_message; }
			}

			/// <summary>
			/// Gets the full text of the context down to the root level.
			/// </summary>
			/// <value>The full text of the context down to the root level.</value>
			internal string FullMessage
			{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return m_fullMessage; }
			}

			#endregion Internal Instance Properties
		}

		/// <summary>
		/// Struct returned from the <see cref="ThreadContextStack.Push"/> method.
		/// </summary>
		private struct AutoPopStackFrame : IDisposable
		{
			#region Private Instance Fields

			/// <summary>
			/// The ThreadContextStack internal stack
			/// </summary>
			private System.Collections.Stack m_frameStack;

			/// <summary>
			/// The depth to trim the stack to when this instance is disposed
			/// </summary>
			private int m_frameDepth;

			#endregion Private Instance Fields

			#region Internal Instance Constructors

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="stack">The internal stack used by the ThreadContextStack.</param>
			/// <param name="frameDepth">The depth to trim the stack to when this instance is disposed.</param>
			/// <remarks>
			/// <para>
			/// Initializes a new instance of the <see cref="AutoPopStackFrame" /> struct
			/// with the specified stack and return depth.
			/// </para>
			/// </remarks>
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal AutoPopStackFrame(System.Collections.Stack stack, int frameDepth)
			{
				m_frameStack = stack;
				m_frameDepth = frameDepth;
			}

			#endregion Internal Instance Constructors

			#region Implementation of IDisposable

			/// <summary>
			/// Returns the stack to the correct depth.
			/// </summary>
			/// <remarks>
			/// <para>
			/// Returns the stack to the correct depth.
			/// </para>
			/// </remarks>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void Dispose()
			{
				// A second Dispose finds the count already at or below the depth and does nothing.
				// Because this is a struct, every copy holds the same stack reference, so
				// disposing any copy trims the same stack.
				while (m_frameStack.Count > m_frameDepth)
				{
					m_frameStack.Pop();
				}
			}

			#endregion Implementation of IDisposable
		}

		#endregion Inner Classes
	}
}
