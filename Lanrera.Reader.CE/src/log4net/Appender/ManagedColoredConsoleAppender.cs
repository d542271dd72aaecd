namespace log4net.Appender
{
	using System;
	using log4net.Util;
	using log4net.Core;

	/// <summary>
	/// Appends logging events to the console, colored by level.
	/// </summary>
	/// <remarks>
	/// <para>
	/// ManagedColoredConsoleAppender appends log events to the standard output stream or the error output stream
	/// using a layout specified by the user. It allows coloring of the output based on the log level.
	/// </para>
	/// </remarks>
	public class ManagedColoredConsoleAppender : AppenderSkeleton
	{
		/// <summary>
		/// The value of <see cref="Target"/> for the standard output stream.
		/// </summary>
		public const string ConsoleOut = "Console.Out";
		/// <summary>
		/// The value of <see cref="Target"/> for the standard error output stream.
		/// </summary>
		public const string ConsoleError = "Console.Error";

		/// <summary>
		/// Defaults to false, so the standard output stream is the starting choice.
		/// </summary>
		private bool writeToErrorStream;
		/// <summary>
		/// log4net's LevelMapping resolves an event's level to the nearest mapped level at or below
		/// it. With entries only for DEBUG and ERROR, a WARN event takes the DEBUG colours.
		/// </summary>
		private LevelMapping levelMapping;

		/// <summary>
		/// Initializes a new instance of the <see cref="ManagedColoredConsoleAppender" /> class.
		/// </summary>
		public ManagedColoredConsoleAppender() { }

		/// <summary>
		/// The <see cref="Target"/> to use when writing to the Console.
		/// </summary>
		/// <value>
		/// <para>
		/// The <see cref="Target"/> to use when writing to the Console.
		/// </para>
		/// </value>
		/// <remarks>
		/// <para>
		/// Should be set to either <b>Console.Out</b> or <b>Console.Error</b>.
		/// </para>
		/// <para>
		/// <b>Console.Out</b> writes the output to the standard output stream.
		/// <b>Console.Error</b> writes the output to the standard error output stream.
		/// </para>
		/// </remarks>
		public virtual string Target
		{
			// Stays null until a Target is configured; ConsoleOut and ConsoleError hold the two
			// expected values.
			get;
			set;

		}

		/// <summary>
		/// Add a mapping of level to color - done by the config file
		/// </summary>
		/// <param name="mapping">The mapping to add</param>
		/// <remarks>
		/// <para>
		/// Add a <see cref="LevelColors"/> mapping to this appender.
		/// Each mapping defines the foreground and background colours
		/// for a level.
		/// </para>
		/// </remarks>
		public void AddMapping(LevelColors mapping) { }

		/// <summary>
		/// This method is called by the <see cref="AppenderSkeleton.DoAppend(log4net.Core.LoggingEvent)"/> method.
		/// </summary>
		/// <param name="loggingEvent">The event to log.</param>
		protected override void Append(log4net.Core.LoggingEvent loggingEvent) { }

		/// <summary>
		/// This appender requires a <see cref="AppenderSkeleton.Layout"/> to be set.
		/// </summary>
		/// <value><c>true</c></value>
		/// <remarks>
		/// <para>
		/// This appender requires a <see cref="AppenderSkeleton.Layout"/> to be set.
		/// </para>
		/// </remarks>
		protected override bool RequiresLayout { get { return true; } }

		/// <summary>
		/// Initialize the options for this appender
		/// </summary>
		public override void ActivateOptions() { }

		/// <summary>
		/// Mapping class that provides log4net with the ability to map 
		/// the logging level to a console color
		/// </summary>
		public class LevelColors : LevelMappingEntry
		{
			/// <summary>
			/// ConsoleColor has no "none" value and its default, 0, is Black. Each colour is
			/// therefore paired with a flag that tells a chosen Black apart from one never set.
			/// </summary>
			private ConsoleColor foreColor;
			private bool hasForeColor;
			private ConsoleColor backColor;
			private bool hasBackColor;

			/// <summary>
			/// Initializes a new instance of the <see cref="LevelColors" /> class.
			/// </summary>
			public LevelColors() { }

			/// <summary>
			/// The mapped foreground color for the specified level
			/// </summary>
			/// <value>
			/// <para>
			/// Required property.
			/// The mapped foreground color for the specified level.
			/// </para>
			/// </value>
			/// <remarks>
			/// <para>
			/// Required property.
			/// The mapped foreground color for the specified level.
			/// </para>
			/// 
			/// </remarks>
			public ConsoleColor ForeColor
			{
				// An unset ForeColor reads as ConsoleColor.Black, the enum's zero value.
				get;
				set;

			}

			// used for a internal flag 
			internal bool HasForeColor { get { return true; } }

			/// <summary>
			/// The mapped background color for the specified level
			/// </summary>
			/// <value>
			/// <para>
			/// Required property.
			/// The mapped background color for the specified level.
			/// </para>
			/// </value>
			/// <remarks>
			/// <para>
			/// Required property.
			/// The mapped background color for the specified level.
			/// </para>
			/// 
			/// </remarks>
			public ConsoleColor BackColor
			{
				// An unset BackColor also reads as ConsoleColor.Black.
				get;
				set;

			}

			// used for a internal flag 
			internal bool HasBackColor { get { return true; } }
		}
	}
}
