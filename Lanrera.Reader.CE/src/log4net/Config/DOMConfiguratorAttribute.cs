using System;

namespace log4net.Config
{
	/// <summary>
	/// Assembly level attribute to configure the <see cref="log4net.Repository.ILoggerRepository"/>
	/// from an XML configuration file.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This attribute may only be used at the assembly scope and it may only
	/// be used once per assembly.
	/// </para> 
	/// <para>
	/// <b>This attribute is obsolete. Use <see cref="XmlConfiguratorAttribute"/> instead.</b>
	/// </para>
	/// </remarks>
	/// <example>
	/// <code lang="C#">
	/// [assembly: log4net.Config.XmlConfigurator( ConfigFileExtension="log4net", Watch=true )]
	/// </code>
	/// </example>
	[Serializable]
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple=false)]
	[System.ComponentModel.LicenseProvider(typeof(log4net.Core.CompactLicenseProvider))]
	[Obsolete("Use XmlConfiguratorAttribute instead of DOMConfiguratorAttribute")]
	public sealed class DOMConfiguratorAttribute : XmlConfiguratorAttribute 
	{
	}
}
