using System;
using System.IO;

using log4net.Core;
using log4net.Util;
using log4net.Repository;

namespace log4net.Config
{
	/// <summary>
	/// Assembly level attribute that configures log4net from XML.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This attribute may only be used at the assembly scope and it may only
	/// be used once per assembly.
	/// </para>
	/// <para>
	/// Use this attribute to configure the <see cref="log4net.LogManager"/>
	/// using XML. This attribute specifies the location of a configuration 
	/// file to read. The configuration file may be specified relative to the
	/// application base directory.
	/// </para>
	/// </remarks>
	/// <example>
	/// All properties are optional. It is recommended that the properties are <b>not</b>
	/// set unless really required. This allows the general configurator to work in the majority of situations.
	/// <code lang="C#">
	/// [assembly: log4net.Config.XmlConfigurator(ConfigFile="config/config.xml", Watch=true)]
	/// </code>
	/// </example>
	/// <example>
	/// The following example shows how this assembly level attribute is typically used in full;
	/// <code lang="C#">
	/// [assembly: log4net.Config.XmlConfigurator(
	///   ConfigFile="config/config.xml",
	///   ConfigFileExtension="log4net",
	///   Watch=true)]
	///  
	/// namespace Example.Utility.MyFile
	/// { 
	///   /// &lt;summary&gt;
	///   /// Class MyFile makes it really easy to Append and Read from a File
	///   /// &lt;/summary&gt;
	///   public class MyFile
	///   {
	///     /// &lt;summary&gt;
	///     /// Private instance of the logger
	///     /// &lt;/summary&gt;
	///     private static readonly ILog log = LogManager.GetLogger( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );
	///   }
	/// } 
	/// </code>
	/// </example>
	[Serializable]
	[System.ComponentModel.LicenseProvider(typeof(log4net.Core.CompactLicenseProvider))]
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
	public class XmlConfiguratorAttribute : ConfiguratorAttribute 
	{
		#region Constructors

		/// <summary>
		/// Default constructor
		/// </summary>
		/// <remarks>
		/// <para>
		/// Default constructor. Configure the default repository using .config section or if not present the file &lt;appname&gt;.exe.config
		/// </para>
		/// </remarks>
		public XmlConfiguratorAttribute() : base(0) 
		{
		}

		#endregion Constructors

		#region Public Instance Properties

		/// <summary>
		/// Gets or sets the filename of the configuration file.
		/// </summary>
		/// <value>
		/// The filename of the configuration file.
		/// </value>
		/// <remarks>
		/// <para>
		/// If specified, this may be an absolute path or URI, or a path relative
		/// to the application base directory.
		/// </para>
		/// </remarks>
		public String ConfigFile
		{
			get {  return m_configFile; }
			set {  m_configFile = value; }
		}

		/// <summary>
		/// Gets or sets the extension of the configuration file.
		/// </summary>
		/// <value>
		/// The extension of the configuration file.
		/// </value>
		/// <remarks>
		/// <para>
		/// If specified, this must an extension to the assembly filename.
		/// eg. A value of <c>"config"</c> relative to an assembly named <c>AssemblyName.dll</c>
		/// would cause an XML Configuration file called <c>AssemblyName.dll.config</c> to be used.
		/// </para>
		/// <para>
		/// If set, the <see cref="ConfigFile"/> property will be ignored.
		/// </para>
		/// </remarks>
		public String ConfigFileExtension
		{
			get {  return m_configFileExtension; }
			set {  m_configFileExtension = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to watch the configuration file.
		/// </summary>
		/// <value>
		/// <c>true</c> if the configuration should be watched, <c>false</c> otherwise.
		/// </value>
		/// <remarks>
		/// <para>
		/// Enable or disable file watching for the configuration file. By
		/// default file watching is disabled.
		/// </para>
		/// <note>
		/// <para>
		/// When set the watch is only effective if the configuration is read from a file, not a URI.
		/// </para>
		/// </note>
		/// </remarks>
		public bool Watch
		{
			get {  return m_configureAndWatch; }
			set {  m_configureAndWatch = value; }
		}

		#endregion Public Instance Properties

		#region Override Implementation of ConfiguratorAttribute

		/// <summary>
		/// Configures the <see cref="ILoggerRepository" /> for the specified assembly.
		/// </summary>
		/// <param name="sourceAssembly">The assembly that this attribute was defined on.</param>
		/// <param name="targetRepository">The repository to configure.</param>
		public override void Configure(System.Reflection.Assembly sourceAssembly, ILoggerRepository targetRepository)
		{
			// Only repositories implementing IXmlRepositoryConfigurator can take XML. Any other
			// repository is reported through LogLog and left unconfigured, and no exception is
			// thrown.
			if (targetRepository is IXmlRepositoryConfigurator)
			{
				string applicationBaseDirectory = SystemInfo.ApplicationBaseDirectory;

				// A null base directory is treated as local, so the file path is tried. Any base
				// that is not a file URI goes to the URI loader, which never watches for changes.
				if (applicationBaseDirectory == null || new Uri(applicationBaseDirectory).IsFile)
				{
					ConfigureFromFile(sourceAssembly, targetRepository);
				}
				else
				{
					ConfigureFromUri(sourceAssembly, targetRepository);
				}
			}
			else
			{
				LogLog.Error(typeof(XmlConfiguratorAttribute), "Repository does not support the XmlConfigurator. Supported interfaces are: IXmlRepositoryConfigurator" );
			}
		}

		#endregion Override Implementation of ConfiguratorAttribute

		#region Private Instance Methods

		/// <summary>
		/// Attempt to load configuration from the local file system
		/// </summary>
		/// <param name="sourceAssembly">The assembly that this attribute was defined on.</param>
		/// <param name="targetRepository">The repository to configure.</param>
		private void ConfigureFromFile(System.Reflection.Assembly sourceAssembly, ILoggerRepository targetRepository)
		{
			string applicationBaseDirectory = SystemInfo.ApplicationBaseDirectory;

			LogLog.Debug(typeof(XmlConfiguratorAttribute), "Application base directory is ["+applicationBaseDirectory+"]");

			// Work out the full path to the config file
			string fullPath2ConfigFile = null;

			// ConfigFileExtension takes precedence. When both properties are set, ConfigFile is
			// never consulted.
			if (m_configFileExtension != null && m_configFileExtension.Length > 0)
			{
				// Look for ext file
				if (sourceAssembly != null && sourceAssembly.Location != null)
				{
					// For example, an assembly at C:\app\MyLib.dll with extension "log4net" gives
					// C:\app\MyLib.dll.log4net. Existence is not checked on this branch, so the
					// path is handed to the reader as is.
					fullPath2ConfigFile = SystemInfo.ConvertToFullPath(sourceAssembly.Location + "." + m_configFileExtension);
				}
				else
				{
					LogLog.Debug(typeof(XmlConfiguratorAttribute), "Assembly.Location does not have a value. Calling Environment.GetCommandLineArgs to get the executable path.");

					// Get the assembly location, or on failure get the app location
					string[] args = Environment.GetCommandLineArgs();
					// When the assembly has no location, the executable path in args[0] is used
					// instead. Unlike the assembly branch, a missing file here is dropped so the
					// default probe below runs.
					if (args != null && args.Length > 0)
					{
						// Look for ext file
						fullPath2ConfigFile = SystemInfo.ConvertToFullPath(args[0] + "." + m_configFileExtension);

						// check if file does not exist
						if (!File.Exists(fullPath2ConfigFile))
						{
							fullPath2ConfigFile = null;
						}
					}
				}
			}
			else if (m_configFile != null && m_configFile.Length > 0)
			{
				// Check if it is a well formed absolute URI.
				try
				{
					// The Uri constructor throws for relative paths such as "config/config.xml".
					// That case is expected; it is only logged and falls through to the relative
					// lookup.
					Uri uri = new Uri(m_configFile);
					if (uri.IsWellFormedOriginalString())
					{
						// File URIs become local paths so File.Exists and watching work. Other
						// schemes keep the absolute URI, which File.Exists reports as absent, so
						// they are then retried under the base directory.
						fullPath2ConfigFile = uri.IsFile ? uri.LocalPath : uri.AbsoluteUri;
					}
				}
				catch(Exception ex)
				{
					// m_configFile is not a valid URI
					LogLog.Debug(typeof(XmlConfiguratorAttribute), "XmlConfigurator: Exception testing whether "+m_configFile+" is as an URI. " + ex.Message);
				}

				if (fullPath2ConfigFile == null || !File.Exists(fullPath2ConfigFile))
				{
					// m_configFile is not a full path, it can be relative to the application base directory

					// Look for it relative to applicationBaseDirectory
					fullPath2ConfigFile = SystemInfo.ConvertToFullPath(Path.Combine(applicationBaseDirectory, m_configFile));

					// check if file does not exist
					if (!File.Exists(fullPath2ConfigFile))
					{
						fullPath2ConfigFile = null;
					}
				}
			}

			// This is reached when no setting was given or the named file was not found. It falls
			// back to the application's friendly name plus ".config" in the base directory.
			if (fullPath2ConfigFile == null)
			{
				// Convert applicationBaseDirectory to a valid file path
				string convertedApplicationBaseDirectory = SystemInfo.ConvertToFullPath(applicationBaseDirectory);

				// Look for config file in application base path
				string probeFile = Path.Combine(convertedApplicationBaseDirectory, SystemInfo.ApplicationFriendlyName+".config");

				// Just for information
				LogLog.Debug(typeof(XmlConfiguratorAttribute), "Probing for config file at ["+probeFile+"]");

				// Probing can fail under some hosts. The failure is only logged, and the
				// repository stays unconfigured.
				try
				{
					if (File.Exists(probeFile))
					{
						LogLog.Debug(typeof(XmlConfiguratorAttribute), "Found config file at ["+probeFile+"]");

						ConfigureFromFile(targetRepository, new FileInfo(probeFile));
					}
					else
					{
						LogLog.Debug(typeof(XmlConfiguratorAttribute), "Config file not found. LoggerRepository not configured. Output will be written to console.");
					}
				}
				catch(Exception ex)
				{
					// Unable to determine looking in same directory as application
					LogLog.Debug(typeof(XmlConfiguratorAttribute), "XmlConfigurator: Exception testing for [" + probeFile + "] config file. Configration files probably not enabled for this application type.", ex);
				}
			}
			else
			{
				LogLog.Debug(typeof(XmlConfiguratorAttribute), "Config file located at ["+fullPath2ConfigFile+"] Reading configuration ...");
				ConfigureFromFile(targetRepository, new FileInfo(fullPath2ConfigFile));
			}
		}

		/// <summary>
		/// Configure the specified repository using a <see cref="FileInfo"/>
		/// </summary>
		/// <param name="targetRepository">The repository to configure.</param>
		/// <param name="configFile">the FileInfo pointing to the config file</param>
		private void ConfigureFromFile(ILoggerRepository targetRepository, FileInfo configFile)
		{
			// Watching applies only on this file path, and the URI loader always uses the
			// non-watching Configure.
			if (m_configureAndWatch)
			{
				XmlConfigurator.ConfigureAndWatch(targetRepository, configFile);
			}
			else
			{
				XmlConfigurator.Configure(targetRepository, configFile);
			}
		}

		/// <summary>
		/// Attempt to load configuration from a URI
		/// </summary>
		/// <param name="sourceAssembly">The assembly that this attribute was defined on.</param>
		/// <param name="targetRepository">The repository to configure.</param>
		private void ConfigureFromUri(System.Reflection.Assembly sourceAssembly, ILoggerRepository targetRepository)
		{
			string applicationBaseDirectory = SystemInfo.ApplicationBaseDirectory;

			LogLog.Debug(declaringType, "Application base directory is ["+applicationBaseDirectory+"]");

			Uri configUri = null;

			try
			{
				// Make sure relative paths resolve inside the base directory
				if (applicationBaseDirectory.Length > 0 && applicationBaseDirectory[applicationBaseDirectory.Length - 1] != '/')
				{
					applicationBaseDirectory = applicationBaseDirectory + "/";
				}

				Uri applicationBaseUri = new Uri(applicationBaseDirectory);

				if (m_configFileExtension != null && m_configFileExtension.Length > 0)
				{
					// Look for ext file next to the assembly
					if (sourceAssembly != null && sourceAssembly.CodeBase != null)
					{
						// CodeBase is already a URI, so appending the extension keeps it one. If
						// CodeBase is null, configUri stays null and the error below is logged.
						configUri = new Uri(sourceAssembly.CodeBase + "." + m_configFileExtension);
					}
				}
				else if (m_configFile != null && m_configFile.Length > 0)
				{
					// The config file may be absolute or relative to the application base
					configUri = new Uri(applicationBaseUri, m_configFile);
				}
				else
				{
					// Look for config file in application base
					configUri = new Uri(applicationBaseUri, SystemInfo.ApplicationFriendlyName + ".config");
				}
			}
			catch(Exception ex)
			{
				// Any failure while building the URI abandons configuration, and nothing is
				// loaded.
				LogLog.Error(declaringType, "XmlConfigurator: Exception building the config file URI.", ex);
				return;
			}

			if (configUri == null)
			{
				LogLog.Error(declaringType, "XmlConfigurator: Unable to determine the config file URI. LoggerRepository not configured.");
			}
			else
			{
				LogLog.Debug(declaringType, "Loading configuration from ["+configUri+"]");
				XmlConfigurator.Configure(targetRepository, configUri);
			}
		}

		#endregion Private Instance Methods

		#region Private Instance Fields

		private string m_configFile = null;
		private string m_configFileExtension = null;
		private bool m_configureAndWatch = false;

		#endregion Private Instance Fields

		#region Private Static Fields

		/// <summary>
		/// The fully qualified type of the XmlConfiguratorAttribute class.
		/// </summary>
		private readonly static Type declaringType = typeof(XmlConfiguratorAttribute);

		#endregion Private Static Fields
	}
}
