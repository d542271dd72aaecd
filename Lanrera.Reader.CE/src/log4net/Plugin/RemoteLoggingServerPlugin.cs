using System;
using System.Security.Permissions;
using System.Runtime.Remoting;

using log4net.Appender;
using log4net.Core;
using log4net.Repository;
using log4net.Util;

namespace log4net.Plugin
{
	/// <summary>
	/// Plugin that listens for events from the <see cref="RemotingAppender"/>.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This plugin exposes a <see cref="RemotingAppender.IRemoteLoggingSink"/> that log events
	/// can be sent to. The events are then delivered to the <see cref="ILoggerRepository"/> 
	/// that this plugin belongs to.
	/// </para>
	/// <para>
	/// The <see cref="SinkUri"/> specifies the address to listen on.
	/// If a <see cref="SinkUri"/> is not specified then the <see cref="RemotingAppender"/>
	/// will be unable to deliver the events.
	/// </para>
	/// </remarks>
	public class RemoteLoggingServerPlugin : PluginSkeleton
	{
		#region Private Static Fields

		/// <summary>
		/// The log log4net internal debugging messages.
		/// </summary>
		private readonly static Type declaringType = typeof(RemoteLoggingServerPlugin);

		#endregion Private Static Fields

		#region Public Instance Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="RemoteLoggingServerPlugin" /> class.
		/// </summary>
		public RemoteLoggingServerPlugin() : base("RemoteLoggingServerPlugin")
		{
		}

		#endregion Public Instance Constructors
        
		#region Public Instance Properties

		/// <summary>
		/// Gets or sets the URI of this sink.
		/// </summary>
		/// <value>The URI of this sink.</value>
		/// <remarks>
		/// <para>
		/// Gets or sets the URI of this sink.
		/// </para>
		/// </remarks>
		virtual public string SinkUri
		{
			get { return m_sinkUri; }
			set { m_sinkUri = value; }
		}

		#endregion Public Instance Properties

		#region Implementation of IPlugin

		/// <summary>
		/// Attaches the plugin to the specified <see cref="ILoggerRepository"/>.
		/// </summary>
		/// <remarks>
		/// <para>
		/// A plugin may only be attached to a single repository.
		/// </para>
		/// <para>
		/// This method is called when the plugin is attached to the repository.
		/// See <see cref="PluginMap.Add"/> for more details.
		/// </para>
		/// </remarks>
		[System.Security.SecuritySafeCritical]
		override public void Attach(ILoggerRepository repository)
		{
			// Must run first, because the sink created below reads LoggerRepository, which
			// base.Attach sets.
			base.Attach(repository);			

			// We must defer listening until now because we need to wait
			// until after the repository has been created.

			LogLog.Debug(declaringType, "Creating remoting log event sink [" + m_sinkUri + "]");
			// The sink keeps the repository reference taken at this point, so later changes to
			// LoggerRepository do not reach it. Each call to Attach replaces m_sink with a new
			// sink.
			m_sink = new RemoteLoggingSinkImpl(this.LoggerRepository);

			// The sink's InitializeLifetimeService returns null, so this message shows an empty
			// lease, meaning the lease never expires.
			LogLog.Debug(declaringType, "Sink MarshalByRefObject Lifetime Lease [" + m_sink.InitializeLifetimeService() + "]");

			// Publish the sink so that remote appenders can reach it at the URI
			RemotingServices.Marshal(m_sink, m_sinkUri, typeof(RemotingAppender.IRemoteLoggingSink));
		}

		/// <summary>
		/// Is called when the plugin is shutdown.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This method is called when the plugin is shutdown.
		/// </para>
		/// </remarks>
		[System.Security.SecuritySafeCritical]
		override public void Shutdown()
		{
			// Stop listening on the URI
			if (m_sink != null)
			{
				RemotingServices.Disconnect(m_sink);
				m_sink = null;
			}
		}

		#endregion

		#region RemoteLoggingSinkImpl Class

		/// <summary>
		/// Implementation of <see cref="RemotingAppender.IRemoteLoggingSink"/> that writes to the repository.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Implementation of <see cref="RemotingAppender.IRemoteLoggingSink"/> that writes to the <see cref="ILoggerRepository"/>.
		/// </para>
		/// </remarks>
		private class RemoteLoggingSinkImpl : MarshalByRefObject, RemotingAppender.IRemoteLoggingSink
		{
			#region Public Instance Constructors

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="repository">The repository this sink is attached to.</param>
			/// <remarks>
			/// <para>
			/// Initializes a new instance of the <see cref="RemoteLoggingSinkImpl" /> class.
			/// </para>
			/// </remarks>
			public RemoteLoggingSinkImpl(ILoggerRepository repository)
			{
				// Stored as object and cast back when used. If the repository is null, LogEvents
				// drops every event.
				m_repository = repository;
			}

			#endregion Public Instance Constructors

			#region Implementation of IRemoteLoggingSink

			/// <summary>
			/// Logs the events to the repository.
			/// </summary>
			/// <param name="events">The events to log.</param>
			/// <remarks>
			/// <para>
			/// The events passed are logged to the <see cref="ILoggerRepository"/>.
			/// </para>
			/// </remarks>
			public void LogEvents(LoggingEvent[] events)
			{
				// Deliver events to the attached repository
				if (m_repository != null)
				{
					// Events are logged one at a time in array order. A null array throws
					// NullReferenceException here, and an exception from one event stops the rest
					// of the batch.
					foreach(LoggingEvent loggingEvent in events)
					{
						((ILoggerRepository)m_repository).Log(loggingEvent);
					}
				}
			}

			#endregion


			/// <summary>
			/// Obtain the lifetime management object
			/// for this instance.
			/// </summary>
			/// <returns>
			/// <see langword="null"/>, to give this object an infinite
			/// remoting lease lifetime.
			/// </returns>
			/// <remarks>
			/// <para>To give instances of this object a finite lifetime
			/// override this method and return a non <see langword="null"/>
			/// value.
			/// </para>
			/// <para>To give instances of this object an infinite lifetime
			/// override this method and return a <see langword="null"/> value.
			/// </para>
			/// </remarks>
			[System.Security.SecurityCritical]
			[SecurityPermission(SecurityAction.Demand, Flags=SecurityPermissionFlag.Infrastructure)]
			public override object InitializeLifetimeService()
			{
				// Returning null gives no lease, so remoting never disconnects the sink for lack
				// of renewal.
				return null;
			}

			#region Private Instance Fields

			/// <summary>
			/// The repository this sink is attached to.
			/// </summary>
			private readonly object m_repository;

			#endregion Private Instance Fields
		}

		#endregion RemoteLoggingSinkImpl Class

		#region Private Instance Fields

		/// <summary>
		/// Replaced by a new sink on every Attach.
		/// </summary>
		private RemoteLoggingSinkImpl m_sink;
		private string m_sinkUri;

		#endregion
	}
}
