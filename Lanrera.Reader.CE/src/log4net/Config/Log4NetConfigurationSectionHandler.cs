using System.Xml;
using System.Configuration;

namespace log4net.Config
{
	/// <summary>
	/// Class to register for the log4net section of the configuration file.
	/// </summary>
	/// <remarks>
	/// <para>
	/// The log4net section of the configuration file needs to have a section 
	/// handler registered. This is the section handler used. It simply returns
	/// the XML element that is the root of the section.
	/// </para>
	/// <para>
	/// To use this handler in your application, add a section to the 
	/// configuration file &lt;configSections&gt; node.
	/// </para>
	/// </remarks>
	/// <example>
	/// <code lang="XML" escaped="true">
	/// <configuration>
	///   <configSections>
	///     <section name="log4net" type="log4net.Config.Log4NetConfigurationSectionHandler, log4net" />
	///   </configSections>
	/// </configuration>
	/// </code>
	/// </example>
	[System.ComponentModel.LicenseProvider(typeof(log4net.Core.CompactLicenseProvider))]
	public class Log4NetConfigurationSectionHandler : IConfigurationSectionHandler
	{
		#region Constructor

		/// <summary>
		/// Default constructor for <see cref="Log4NetConfigurationSectionHandler" />.
		/// </summary>
		public Log4NetConfigurationSectionHandler()
		{
		}

		#endregion Constructor

		#region Override Implementation of IConfigurationSectionHandler

		/// <summary>
		/// Returns the log4net config element.
		/// </summary>
		/// <param name="parent">The parent element.</param>
		/// <param name="configContext">The configuration settings context.</param>
		/// <param name="section">The XML node to read the configuration from.</param>
		/// <returns>
		/// The root element of the log4net configuration.
		/// </returns>
		public object Create(object parent, object configContext, XmlNode section) 
		{
			// The raw section element is returned unparsed, and reading it is left to the XML
			// configurator. The parent and configContext arguments are ignored, so sections from
			// parent configuration files are not merged.
			return section;
		}
		#endregion
	}
}
