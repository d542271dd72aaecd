using System;

using log4net.Core;
using log4net.Util;
using log4net.Plugin;
using log4net.Repository;

namespace log4net.Config
{
	/// <summary>
	/// Assembly attribute that specifies an <see cref="log4net.Plugin.IPlugin"/> 
	/// to attach to a <see cref="ILoggerRepository"/>.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The <see cref="PluginAttribute" /> is an assembly level attribute that 
	/// specifies an instance of an <see cref="IPlugin"/> to 
	/// attach to the assembly's <see cref="ILoggerRepository"/>.
	/// </para>
	/// </remarks>
	/// <example>
	/// <para>This example shows how to attach an 
	/// <see cref="log4net.Plugin.IPlugin"/> to the assembly's 
	/// <see cref="ILoggerRepository"/> using a 
	/// <see cref="System.Type"/> object.
	/// </para>
	/// <code lang="C#">
	/// [assembly:log4net.Config.Plugin(typeof(log4net.Plugin.RemoteLoggingServerPlugin))]
	/// </code>
	/// </example>
	/// <example>
	/// <para>This example shows how to attach an 
	/// <see cref="log4net.Plugin.IPlugin"/> to the assembly's 
	/// <see cref="ILoggerRepository"/> using the fully qualified name 
	/// of the class.
	/// </para>
	/// <code lang="C#">
	/// [assembly:log4net.Config.Plugin("log4net.Plugin.RemoteLoggingServerPlugin")]
	/// </code>
	/// </example>
	[Serializable]
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
	[System.ComponentModel.LicenseProvider(typeof(log4net.Core.CompactLicenseProvider))]
	public sealed class PluginAttribute : Attribute, IPluginFactory
	{
		#region Constructors	
		
		/// <summary>
		/// Create an instance of the <see cref="PluginAttribute"/> class 
		/// with the specified type name.
		/// </summary>
		/// <param name="typeName">The name of the type of plugin to create</param>
		/// <remarks>
		/// <para>
		/// Create an instance of the <see cref="PluginAttribute"/> class 
		/// with the specified type.
		/// </para>
		/// </remarks>
		public PluginAttribute(string typeName)
		{
			m_typeName = typeName;
		}

		/// <summary>
		/// Create an instance of the <see cref="PluginAttribute"/> class 
		/// with the specified type name.
		/// </summary>
		/// <param name="type">The type name of plugin to create</param>
		/// <remarks>
		/// <para>
		/// Create an instance of the <see cref="PluginAttribute"/> class 
		/// with the specified type.
		/// </para>
		/// </remarks>
		public PluginAttribute(Type type)
		{
			m_type = type;
		}
	
		#endregion Constructors

		#region Public Instance Properties

		/// <summary>
		/// Get or set the type of the plugin to create
		/// </summary>
		/// <value>
		/// The type of plugin to create.
		/// </value>
		public Type Type
		{
			get { return m_type; }
			set { m_type = value; }
		}

		/// <summary>
		/// Get or set the type name of the plugin to create
		/// </summary>
		/// <value>
		/// A fully qualified type name to create an instance of.
		/// </value>
		public string TypeName
		{
			get { return m_typeName; }
			set { m_typeName = value; }
		}

		#endregion Public Instance Properties
		
		#region Implementation of IPluginFactory

		/// <summary>
		/// Creates the instance of the <see cref="IPlugin"/>.
		/// </summary>
		/// <returns>An new instance of the specified <see cref="IPlugin"/>.</returns>
		public IPlugin CreatePlugin()
		{
			// An explicit Type takes precedence. TypeName is consulted only when Type is null, so
			// when both are set, Type is used.
			Type createType = m_type;

			if (createType == null)
			{
				// Try to load the type from the name

				if (m_typeName == null || m_typeName.Trim().Length == 0) 
				{
					throw new ArgumentNullException("type", "Plugin Attribute has not been provided with a Type or Type name for the plugin");
				}

				// A failed lookup may throw here rather than return null. The null check below
				// still covers a null result.
				createType = SystemInfo.GetTypeFromString(m_typeName, true, true);
			}

			if (createType != null)
			{
				LogLog.Debug(typeof(PluginAttribute), "Creating Plugin type ["+createType.FullName+"]");

				// The type needs a public parameterless constructor. The cast throws if the
				// created object does not implement IPlugin.
				return (IPlugin)Activator.CreateInstance(createType);
			}
			else
			{
				throw new ArgumentException("failed to find type for plugin");
			}
		}

		#endregion Implementation of IPluginFactory

		#region Override Implementation of Object

		/// <summary>
		/// Returns a string representation of this instance.
		/// </summary>
		/// <returns>A string representation for this instance.</returns>
		public override string ToString()
		{
			// This follows the same precedence as CreatePlugin: Type is shown when set, otherwise
			// TypeName, which may be null.
			if (m_type != null)
			{
				return "PluginAttribute[Type=" + m_type.FullName + "]";
			}

			return "PluginAttribute[TypeName=" + m_typeName + "]";
		}

		#endregion Override Implementation of Object

		#region Private Instance Fields

		private string m_typeName;
		private Type m_type;
		#endregion Private Instance Fields
	}
}
