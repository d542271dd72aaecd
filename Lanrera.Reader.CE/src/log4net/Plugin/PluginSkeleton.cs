using log4net.Repository;

namespace log4net.Plugin {
	/// <summary>
	/// Base implementation of <see cref="IPlugin"/>
	/// </summary>
	/// <remarks>
	/// <para>
	/// Default abstract implementation of the <see cref="IPlugin"/> interface.
	/// </para>
	/// <para>
	/// This base class can be used by implementors of the <see cref="IPlugin"/> 
	/// interface.
	/// </para>
	/// </remarks>
	public abstract class PluginSkeleton : IPlugin
	{
		#region Protected Instance Constructors

		/// <summary>
		/// Initialise a new instance of <see cref="PluginSkeleton"/>
		/// </summary>
		/// <param name="name">The name of the plugin.</param>
		/// <remarks>
		/// <para>
		/// Initialise a new instance of <see cref="PluginSkeleton"/> with its name.
		/// </para>
		/// </remarks>
		protected PluginSkeleton(string name)
		{
			// The name becomes the PluginMap key and is not checked here. A null name makes
			// PluginMap.Add throw from the Hashtable.
			m_name = name;
		}

		#endregion Protected Instance Constructors

		#region Implementation of IPlugin

		/// <summary>
		/// Gets or sets the <see cref="ILoggerRepository"/> that this plugin is attached to.
		/// </summary>
		/// <value>The <see cref="ILoggerRepository"/> that this plugin is attached to.</value>
		/// <remarks>
		/// <para>
		/// The <see cref="ILoggerRepository"/> that the plugin should be attached to is set 
		/// by <see cref="PluginMap.Add"/>.
		/// Only one <see cref="ILoggerRepository"/> can be attached to at any time.
		/// </para>
		/// </remarks>
		virtual protected ILoggerRepository LoggerRepository
		{
			get { return m_repository; }
			// Virtual, so Attach and Shutdown both go through any override of this setter.
			set { m_repository = value; }
		}

		/// <summary>
		/// Gets or sets the name of this plugin.
		/// </summary>
		/// <value>The name of the plugin.</value>
		/// <remarks>
		/// <para>
		/// The plugin must have a name to enable the <see cref="PluginMap"/> 
		/// to attach to it. The name must be unique among all plugins within a 
		/// log repository.
		/// </para>
		/// </remarks>
		virtual public string Name
		{
			get { return m_name; }
			// Changing the name after the plugin is in a PluginMap leaves it stored under the old
			// key, while a later Remove looks under the new one.
			set { m_name = value; }
		}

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
		virtual public void Attach(ILoggerRepository repository)
		{
			// Overwrites any earlier repository; nothing is detached from it first.
			LoggerRepository = repository;
		}

		/// <summary>
		/// Is called when the plugin is shutdown.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This method is called when the plugin is shutdown.
		/// </para>
		/// </remarks>
		virtual public void Shutdown()
		{
			// Clear reference to any repository
			LoggerRepository = null;
		}

		#endregion

		#region Private Instance Fields

		/// <summary>
		/// The get the name of this plugin.
		/// </summary>
		private string m_name;

		/// <summary>
		/// The repository this plugin is attached to.
		/// </summary>
		private ILoggerRepository m_repository;

		#endregion Private Instance Fields
	}
}
