using System;
using System.Collections;

using log4net.Repository;

namespace log4net.Plugin {
	/// <summary>
	/// Map of repository plugins.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class is a name keyed map of the plugins that are 
	/// attached to a repository.
	/// </para>
	/// </remarks>
	public sealed class PluginMap
	{
		#region Public Instance Constructors
		
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="repository">The repository this plugin is attached to.</param>
		/// <remarks>
		/// <para>
		/// Initializes a new Plugin Map on the repository.
		/// </para>
		/// </remarks>
		public PluginMap(ILoggerRepository repository)
		{
			// The repository is fixed for the life of the map, and every plugin added is attached
			// to this same instance. It is not checked for null.
			m_repository = repository;
		}
		
		#endregion

		#region Public Instance Properties

		/// <summary>
		/// Gets the plugin assigned to the specified name
		/// </summary>
		/// <value>
		/// The plugin assigned to the specified name or <c>null</c> if no plugin exists with
		/// the specified name.
		/// </value>
		/// <remarks>
		/// <para>
		/// Lookup a plugin by name. If the plugin is not found <c>null</c> 
		/// will be returned.
		/// </para>
		/// </remarks>
		public IPlugin this[string name]
		{
			get 
			{ 
				// Reads take the same lock as Add and Remove, so a lookup never falls between the
				// removal of an old plugin and the storing of its replacement.
				lock(m_mapName2Plugin)
				{
					// A null name makes Hashtable throw ArgumentNullException instead of returning
					// null.
					return (IPlugin)m_mapName2Plugin[name];
				}
			}
		}

		/// <summary>
		/// All the plugins
		/// </summary>
		/// <value>All the plugins</value>
		/// <remarks>
		/// <para>
		/// A collection of all the plugins defined in this map.
		/// </para>
		/// </remarks>
		public PluginCollection AllPlugins
		{
			get 
			{ 
				lock(m_mapName2Plugin)
				{
					// The values are copied into a new array, so the returned collection is a
					// snapshot that later Add or Remove calls do not change.
					return new PluginCollection((IPlugin[])new ArrayList(m_mapName2Plugin.Values).ToArray(typeof(IPlugin)));
				}
			}
		}

		#endregion

		#region Public Instance Methods

		/// <summary>
		/// Adds a <see cref="IPlugin"/> to the map.
		/// </summary>
		/// <param name="plugin">The <see cref="IPlugin"/> to add to the map.</param>
		/// <remarks>
		/// <para>
		/// The <see cref="IPlugin"/> will be attached to the repository when added.
		/// </para>
		/// <para>
		/// Plugins are stored in the map using the <see cref="IPlugin.Name">plugin's name</see>.
		/// If another plugin with the same name exists it will be overwritten.
		/// </para>
		/// </remarks>
		public void Add(IPlugin plugin)
		{
			if (plugin == null)
			{
				throw new ArgumentNullException("plugin");
			}

			// Remove takes this same lock again, and Monitor locks are re-entrant, so the nested
			// call does not block. Attach runs only after the lock is released, so the new plugin
			// can be found by name before it is attached.
			lock(m_mapName2Plugin)
			{
				// Remove any plugin with the same name as the new one
				Remove(plugin);

				// Store in map
				m_mapName2Plugin[plugin.Name] = plugin;
			}

			// Attach to the repository.
			plugin.Attach(m_repository);
		}

		/// <summary>
		/// Removes a <see cref="IPlugin"/> from the map.
		/// </summary>
		/// <param name="plugin">The <see cref="IPlugin"/> to remove from the map.</param>
		/// <remarks>
		/// <para>
		/// Removes the plugin stored under the <see cref="IPlugin.Name">name</see> of the 
		/// given <see cref="IPlugin"/>. If no matching plugin can be found nothing 
		/// happens. The <see cref="IPlugin.Shutdown"/> method is called on the 
		/// plugin when it is removed.
		/// </para>
		/// </remarks>
		public void Remove(IPlugin plugin)
		{
			// Null is ignored here, while Add throws on null.
			if (plugin == null)
			{
				return;
			}

			lock(m_mapName2Plugin)
			{
				// Get the plugin with the specified name
				IPlugin existingPlugin = (IPlugin)m_mapName2Plugin[plugin.Name];

				// Remove it from the map
				if (existingPlugin != null)
				{
					// Matching is by name only, so passing a different instance with the same name
					// removes and shuts down the stored one. Shutdown runs while the lock is held.
					// Adding the instance that is already stored shuts it down before attaching it
					// again.
					m_mapName2Plugin.Remove(plugin.Name);
					// Shutdown the plugin
					existingPlugin.Shutdown();
				}
			}
		}
		#endregion
		
		#region Private Instance Fields

		/// <summary>
		/// Name to plugin map
		/// </summary>
		private readonly Hashtable m_mapName2Plugin = new Hashtable();

		/// <summary>
		/// Repository plugins are attached to
		/// </summary>
		private readonly ILoggerRepository m_repository;

		#endregion
	}
}
