namespace log4net.Config
{
	using System;
	using System.Xml;
	using System.IO;
	using System.Net;
	using System.Collections;
	using System.Reflection;

	using log4net.Appender;
	using log4net.Util;
	using log4net.Repository;

	/// <summary>
	/// Use this class to initialize the log4net environment using an Xml tree.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Configures a <see cref="ILoggerRepository"/> using an Xml tree.
	/// </para>
	/// </remarks>
	public sealed partial class XmlConfigurator
	{
		private static readonly Hashtable repositoryWatchHandlers = new Hashtable();

		/// <summary>
		/// Passed to LogLog so internal debug and error messages name this class as their source.
		/// </summary>
		private static readonly Type declaringType = typeof(XmlConfigurator);

		#region Private Constructors

		// private to prevent instances. only static methods are exposed
		private XmlConfigurator()
		{
		}

		#endregion Private Constructors

		#region Configure static methods

		/// <overloads>
		/// <summary>
		/// Automatically configures the <see cref="IXmlRepository"/> using configuration
		/// information stored in the <c>.config</c> file.
		/// </summary>
		/// </overloads>
		/// <summary>
		/// Automatically configures the log4net system based on the 
		/// application's configuration settings.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Each application has a configuration file. This has the
		/// same name as the application with '.config' appended.
		/// This file is XML and calling this function prompts the
		/// configurator to look in that file for a section called
		/// <c>log4net</c> that contains the configuration data.
		/// </para>
		/// </remarks>
		public static ICollection Configure()
		{
			// GetCallingAssembly picks the repository of the assembly that invoked this overload.
			// If the call is wrapped in a helper from another assembly, a different repository is
			// configured.
			return Configure(LogManager.GetRepository(Assembly.GetCallingAssembly()));
		}

		/// <summary>
		/// Automatically configures the log4net system based on the 
		/// application's configuration settings.
		/// </summary>
		/// <param name="repository">The repository to configure.</param>
		/// <remarks>
		/// <para>
		/// Each application has a configuration file. This has the
		/// same name as the application with '.config' appended.
		/// This file is XML and calling this function prompts the
		/// configurator to look in that file for a section called
		/// <c>log4net</c> that contains the configuration data.
		/// </para>
		/// <para>
		/// To use this method to configure a <see cref="ILoggerRepository"/> 
		/// you must specify the <see cref="ConfiguratorAttribute"/> for the 
		/// assembly or type that invoked this method. Typically the calling
		/// <see cref="Assembly"/> is used.
		/// </para>
		/// </remarks>
		public static ICollection Configure(ILoggerRepository repository)
		{
			// The embedded resource and the custom attributes are read from the assembly
			// containing this class, not from the caller's assembly.
			Assembly myAssembly = Assembly.GetExecutingAssembly();
			if (myAssembly != null)
			{
				// The path is the base directory plus the app domain's friendly name plus
				// ".config". With base "C:\app\" and domain "Reader.exe" it gives
				// "C:\app\Reader.exe.config". The base directory value must end in a separator,
				// because the parts are joined with plain string concatenation.
				string appConfigFile = SystemInfo.ApplicationBaseDirectory + AppDomain.CurrentDomain.FriendlyName + ".config";

				if (File.Exists(appConfigFile))
				{
					LogLog.Debug(declaringType, "config file ["+appConfigFile+"] found. Configuring repository ["+repository.Name+"] from file.");
					// A file on disk wins. The embedded resource and the assembly attributes are
					// only looked at when this file does not exist.
					return Configure(repository, new FileInfo(appConfigFile));
				}
				else
				{
					// Look for embedded configuration file

					Stream appConfigStream = myAssembly.GetManifestResourceStream(myAssembly.GetName().Name+".exe.config");
					// The resource name is the assembly's simple name plus ".exe.config". For an
					// assembly named "Foo", that is "Foo.exe.config".
					if (appConfigStream != null)
					{
						LogLog.Debug(declaringType, "config file ["+appConfigFile+"] not found. Configuring repository ["+repository.Name+"] from embedded resource, length ["+appConfigStream.Length+"]");
						return Configure(repository, appConfigStream);
					}
					else
					{
						// Falls through to the attribute search below rather than returning.
						LogLog.Debug(declaringType, "config file ["+appConfigFile+"] not found, and no embedded configuration");
					}

					// Look for .config file listed as assembly custom attribute

					foreach(object attr in myAssembly.GetCustomAttributes(false))
					{
						// Every matching attribute is applied in the order GetCustomAttributes
						// returns them. A later attribute can therefore override settings from an
						// earlier one.
						if (attr is log4net.Config.ConfiguratorAttribute)
						{
							log4net.Config.ConfiguratorAttribute configAttr = (log4net.Config.ConfiguratorAttribute)attr;
							// GetCallingAssembly here resolves to whatever called this overload.
							// When entered through the parameterless Configure(), that is this
							// class's own assembly.
							configAttr.ConfigureRepository(Assembly.GetCallingAssembly(), repository);

							LogLog.Debug(declaringType, "Assembly ["+myAssembly.FullName+"] configured from assembly custom attribute with priority ["+configAttr.Priority+"]");
						}
					}

					// Configuring through attributes, or finding nothing at all, yields null
					// rather than a collection, so callers must handle a null result.
					return null;
				}
			}
			// Also null, so this overload can return null on more than one path.
			return null;
		}

		/// <summary>
		/// Configures log4net using a <c>log4net</c> element
		/// </summary>
		/// <remarks>
		/// Loads the log4net configuration from the XML element
		/// supplied as a paramter.
		/// </remarks>
		/// <param name="element">The element to parse.</param>
		public static ICollection Configure(XmlElement element)
		{
			// As with the other parameterless-repository overloads, the repository comes from the
			// assembly that called this method.
			return Configure(LogManager.GetRepository(Assembly.GetCallingAssembly()), element);
		}

		/// <summary>
		/// Configures log4net using a <c>log4net</c> element
		/// </summary>
		/// <param name="repository">The repository to configure.</param>
		/// <param name="element">The element to parse.</param>
		/// <remarks>
		/// <para>
		/// Loads the log4net configuration from the XML element
		/// supplied as a paramter.
		/// </para>
		/// </remarks>
		public static ICollection Configure(ILoggerRepository repository, XmlElement element)
		{
			ArrayList configurationMessages = new ArrayList();

			InternalConfigureFromXml(repository, element);

			return configurationMessages;
		}

        /// <summary>
        /// Configures log4net using the specified configuration file.
        /// </summary>
        /// <param name="configFile">The XML file to load the configuration from.</param>
        /// <remarks>
        /// The configuration file must be valid XML. It must contain
        /// at least one element called <c>log4net</c> that holds
        /// the configuration data.
        /// </remarks>
        public static ICollection Configure(FileInfo configFile)
        {
            // The repository is chosen by the calling assembly, so the call site decides which
            // repository receives the file's settings.
            return Configure(LogManager.GetRepository(Assembly.GetCallingAssembly()), configFile);
        }

        /// <summary>
        /// Configures the specified repository using a configuration file.
        /// </summary>
        /// <param name="repository">The repository to configure.</param>
        /// <param name="configFile">The XML file to load the configuration from.</param>
		/// <remarks>
		/// <para>
		/// The configuration file must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
		/// </para>
		/// <para>
        /// To use this method to configure a <see cref="ILoggerRepository"/> 
        /// you must specify the <see cref="ConfiguratorAttribute"/> for the 
        /// assembly or type that invoked this method. Typically the calling
        /// <see cref="Assembly"/> is used.
        /// </para>
		/// </remarks>
		public static ICollection Configure(ILoggerRepository repository, FileInfo configFile)
		{
			ArrayList configurationMessages = new ArrayList();

			InternalConfigure(repository, configFile);

			return configurationMessages;
		}

		/// <summary>
		/// Configures log4net using the file specified, monitors the file for changes
		/// and reloads the configuration if a change is detected.
		/// </summary>
		/// <param name="configFile">The XML file to load the configuration from.</param>
		/// <remarks>
		/// <para>
		/// The configuration file must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
		/// </para>
		/// <para>
		/// The configuration file will be monitored using a <see cref="FileSystemWatcher"/>
		/// and depends on the behavior of that class.
		/// </para>
		/// <para>
		/// For more information on how to configure log4net using
		/// a separate configuration file, see <see cref="Configure(FileInfo)"/>.
		/// </para>
		/// </remarks>
		/// <seealso cref="Configure(ILoggerRepository, FileInfo)"/>
		/// <seealso cref="FileSystemWatcher"/>
		public static ICollection ConfigureAndWatch(FileInfo configFile)
		{
			// The repository is chosen by the calling assembly before watching starts, and the
			// watch stays bound to that repository.
			return ConfigureAndWatch(LogManager.GetRepository(Assembly.GetCallingAssembly()), configFile);
		}

		/// <summary>
		/// Configures the specified repository using a configuration file.
		/// </summary>
		/// <param name="repository">The repository to configure.</param>
		/// <param name="configFile">The XML file to load the configuration from.</param>
		/// <remarks>
		/// <para>
		/// The configuration file must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
		/// </para>
		/// <para>
		/// The configuration file will be monitored using a <see cref="FileSystemWatcher"/>
		/// and depends on the behavior of that class.
		/// </para>
		/// <para>
        /// To use this method to configure a <see cref="ILoggerRepository"/> 
        /// you must specify the <see cref="ConfiguratorAttribute"/> for the 
        /// assembly or type that invoked this method. Typically the calling
        /// <see cref="Assembly"/> is used.
        /// </para>
		/// <para>
		/// For more information on how to configure log4net using
		/// a separate configuration file, see <see cref="Configure(FileInfo)"/>.
		/// </para>
		/// </remarks>
		/// <seealso cref="Configure(ILoggerRepository, FileInfo)"/>
		/// <seealso cref="FileSystemWatcher"/>
		public static ICollection ConfigureAndWatch(ILoggerRepository repository, FileInfo configFile)
		{
			ArrayList configurationMessages = new ArrayList();

			InternalConfigureAndWatch(repository, configFile);

			return configurationMessages;
		}

		/// <summary>
		/// Configures log4net using the specified XML uri.
		/// </summary>
		/// <param name="configUri">A URL to load the XML configuration from.</param>
		/// <remarks>
		/// <para>
		/// The configuration data must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
		/// </para>
		/// <para>
		/// The configuration file must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
		/// </para>
		/// </remarks>
		public static ICollection Configure(Uri configUri)
		{
			// The calling assembly decides which repository the downloaded configuration is
			// applied to.
			return Configure(LogManager.GetRepository(Assembly.GetCallingAssembly()), configUri);
		}

		/// <summary>
		/// Configures the specified repository using a configuration file.
		/// </summary>
		/// <param name="repository">The repository to configure.</param>
		/// <param name="configUri">A URL to load the XML configuration from.</param>
		/// <remarks>
		/// <para>
		/// The configuration data must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
		/// </para>
		/// <para>
        /// To use this method to configure a <see cref="ILoggerRepository"/> 
        /// you must specify the <see cref="ConfiguratorAttribute"/> for the 
        /// assembly or type that invoked this method. Typically the calling
        /// <see cref="Assembly"/> is used.
        /// </para>
		/// </remarks>
		public static ICollection Configure(ILoggerRepository repository, Uri configUri)
		{
			ArrayList configurationMessages = new ArrayList();

			// Any failure is caught and logged instead of thrown. That covers a bad URI, a network
			// error, or a fault while reading the configuration. The caller still receives the
			// collection, so a failure shows only in log4net's internal log.
			try
			{
				// WebRequest.Create picks a handler from the URI scheme, such as file, http, https
				// or ftp. An unsupported scheme throws, and the catch below handles it.
				WebRequest configRequest = WebRequest.Create(configUri);
 
				// The response and its stream are closed as soon as configuration has been read.
				// The Stream overload differs: there the caller owns the stream.
				using (WebResponse response = configRequest.GetResponse())
				{
					using (Stream configStream = response.GetResponseStream())
					{
						InternalConfigure(repository, configStream);
					}
				}
			}
			catch (Exception ex)
			{
				// LogLog writes to log4net's own internal diagnostics, not to the repository being
				// configured, which may be left without configuration.
				LogLog.Error(declaringType, "Failed to load XML configuration from uri ["+configUri+"]", ex);
			}
			
			return configurationMessages;
		}

        /// <summary>
        /// Configures log4net using the specified configuration data stream.
        /// </summary>
        /// <param name="configStream">A stream to load the XML configuration from.</param>
        /// <remarks>
        /// <para>
		/// The configuration data must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
        /// </para>
        /// <para>
		/// Note that this method will NOT close the stream parameter.
		/// </para>
        /// </remarks>
        public static ICollection Configure(Stream configStream)
        {
            // The calling assembly decides the repository. The stream is passed on unchanged and
            // stays open for the caller.
            return Configure(LogManager.GetRepository(Assembly.GetCallingAssembly()), configStream);
        }

        /// <summary>
        /// Configures the specified repository using a configuration stream.
        /// </summary>
        /// <param name="repository">The repository to configure.</param>
        /// <param name="configStream">A stream to load the XML configuration from.</param>
		/// <remarks>
		/// <para>
		/// The configuration data must be valid XML. It must contain
		/// at least one element called <c>log4net</c> that holds
		/// the configuration data.
		/// </para>
		/// <para>
        /// To use this method to configure a <see cref="ILoggerRepository"/> 
        /// you must specify the <see cref="ConfiguratorAttribute"/> for the 
        /// assembly or type that invoked this method. Typically the calling
        /// <see cref="Assembly"/> is used.
        /// </para>
		/// <para>
		/// Note that this method will NOT close the stream parameter.
		/// </para>
		/// </remarks>
		public static ICollection Configure(ILoggerRepository repository, Stream configStream)
		{
			ArrayList configurationMessages = new ArrayList();

			InternalConfigure(repository, configStream);

			return configurationMessages;
		}

		#endregion Configure static methods
	}
}
