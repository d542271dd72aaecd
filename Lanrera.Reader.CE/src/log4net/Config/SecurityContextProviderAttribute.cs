using System;

using log4net.Core;
using log4net.Util;
using log4net.Repository;

namespace log4net.Config
{
	/// <summary>
	/// Assembly level attribute that specifies the <see cref="log4net.Core.SecurityContextProvider"/>.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This attribute may only be used at the assembly scope and it may only
	/// be used once per assembly.
	/// </para>
	/// <para>
	/// Use this attribute to set the <see cref="log4net.Core.SecurityContextProvider"/>
	/// used by log4net.
	/// </para>
	/// </remarks>
	[Serializable]
    [AttributeUsage(AttributeTargets.Assembly)]
    [System.ComponentModel.LicenseProvider(typeof(log4net.Core.CompactLicenseProvider))]
	public sealed class SecurityContextProviderAttribute : ConfiguratorAttribute 
	{
		#region Member Variables

		/// <summary>
		/// This stays null until set through the named ProviderType property, because the attribute
		/// has no constructor that takes it.
		/// </summary>
		private Type m_providerType = null;

		#endregion

        #region Static Members

        /// <summary>
        /// The fully qualified type of the SecurityContextProviderAttribute class.
        /// </summary>
        private readonly static Type declaringType = typeof(SecurityContextProviderAttribute);

        #endregion
        
        #region Public Instance Properties
		
		/// <summary>
		/// Gets or sets the <see cref="log4net.Core.SecurityContextProvider"/> type to use.
		/// </summary>
		/// <value>
		/// The <see cref="Type"/> of the <see cref="log4net.Core.SecurityContextProvider"/> to use.
		/// </value>
		/// <remarks>
		/// <para>
		/// This type must extend the <see cref="log4net.Core.SecurityContextProvider"/> type.
		/// </para>
		/// </remarks>
		public Type ProviderType 
		{
			get { return m_providerType; }
			set { m_providerType = value; }
		}

		#endregion Public Instance Properties

		#region Override Implementation of ConfiguratorAttribute

		/// <summary>
		/// Configures the SecurityContextProvider
		/// </summary>
		/// <param name="sourceAssembly">The assembly that this attribute was defined on.</param>
		/// <param name="targetRepository">The repository to configure.</param>
		/// <remarks>
		/// <para>
		/// Sets the default <see cref="log4net.Core.SecurityContextProvider"/> used by log4net.
		/// </para>
		/// </remarks>
		public override void Configure(System.Reflection.Assembly sourceAssembly, ILoggerRepository targetRepository) 
		{
			// Nothing to configure for the provider on the repository
			// Only looking to set the provider on the default hierarchy

			if (m_providerType == null) 
			{
				// A missing ProviderType is only logged, not thrown, so the existing default
				// provider is left in place. When set, the type must have a public parameterless
				// constructor and derive from SecurityContextProvider, or the creation or cast
				// below throws.
				log4net.Util.LogLog.Error(declaringType, "Attribute specified on assembly ["+sourceAssembly.FullName+"] with a null ProviderType");
			}
			else 
			{
				// Create an instance of the provider and store in the helper
				SecurityContextProvider.DefaultProvider = (SecurityContextProvider)Activator.CreateInstance(m_providerType);
			}
		}

		#endregion Override Implementation of ConfiguratorAttribute
	}
}
