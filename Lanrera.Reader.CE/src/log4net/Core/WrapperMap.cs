using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace log4net.Core
{
	/// <summary>
	/// Maps between logger objects and wrapper objects.
	/// </summary>
	/// <remarks>
	/// <para>
	/// Maps between logger objects and wrapper objects.
	/// </para>
	/// <para>
	/// This class maintains a mapping between <see cref="ILogger"/> 
	/// objects and <see cref="ILoggerWrapper"/> objects. Use the 
	/// <see cref="GetWrapper"/> method to lookup the <see cref="ILoggerWrapper"/>
	/// for the specified <see cref="ILogger"/>.
	/// </para>
	/// </remarks>
	public class WrapperMap
	{
		#region Public Instance Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="WrapperMap" /> class.
		/// </summary>
		/// <param name="createWrapperHandler">The handler to use to create the wrapper objects.</param>
		/// <remarks>
		/// <para>
		/// Initializes a new instance of the <see cref="WrapperMap" /> class with
		/// the specified handler to create the wrapper objects.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WrapperMap(WrapperCreationHandler createWrapperHandler)
		{
			// A Hashtable allows many concurrent readers but only one writer, so callers that add
			// entries from several threads must serialize those writes.
			m_repositories = new Hashtable();
			// The handler is stored as given, even if it is null; the base CreateNewWrapperObject
			// is documented to call it for loggers that are not yet mapped.
			m_createWrapperHandler = createWrapperHandler;
		}
		#endregion Public Instance Constructors

		#region Public Instance Methods

		/// <summary>
		/// Gets the wrapper object for the specified logger.
		/// </summary>
		/// <param name="logger">The logger to get the wrapper for.</param>
		/// <returns>The wrapper for the logger specified.</returns>
		/// <remarks>
		/// <para>
		/// <see cref="GetWrapper"/> looks up the wrapper it has 
		/// stored for the <paramref name="logger"/> specified.
		/// If both a <see cref="ILogger"/> and a <see cref="ILoggerWrapper"/> 
		/// exist for the specified logger then they are assumed to be related.
		/// </para>
		/// <para>
		/// If the <see cref="ILogger"/> instance does not exist in the map
		/// then it is passed to the <c>CreateWrapperHandler</c> passed
		/// to the constructor. The <c>CreateWrapperHandler</c> must
		/// return a <see cref="ILoggerWrapper"/> for the <see cref="ILogger"/>.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ILoggerWrapper GetWrapper(ILogger logger)
		{
			return null;
		}

		#endregion Public Instance Methods

		#region Protected Instance Methods

		/// <summary>
		/// Gets the map of logger repositories.
		/// </summary>
		/// <value>
		/// Map of logger repositories.
		/// </value>
		/// <remarks>
		/// <para>
		/// Map of logger repositories.
		/// </para>
		/// </remarks>
		protected Hashtable Repositories
		{
			// Subclasses reach the per-repository map through this property, so an override of
			// RepositoryShutdown can drop a whole repository's wrappers in one step.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Bias factory method to create objects when this instance does not contain a mapping.
		/// </summary>
		/// <param name="logger">The logger to create the wrapper for.</param>
		/// <returns>The new wrapper instance.</returns>
		/// <remarks>
		/// <para>
		/// Subclasses should override this method to construct 
		/// and <see cref="ILoggerWrapper"/> around the specified <see cref="ILogger"/>.
		/// The base implementation invokes the <c>CreateWrapperHandler</c>
		/// method passed in the constructor.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual ILoggerWrapper CreateNewWrapperObject(ILogger logger)
		{
			// An override decides how a wrapper is built for an unmapped logger; GetWrapper's
			// remarks require a wrapper back for every logger passed in.
			return null;
		}

		/// <summary>
		/// Called when the <see cref="log4net.Repository.ILoggerRepository.Shutdown"/> event is received
		/// </summary>
		/// <param name="repository">The <see cref="log4net.Repository.ILoggerRepository"/> that is shutting down.</param>
		/// <remarks>
		/// <para>
		/// Called when the <see cref="log4net.Repository.ILoggerRepository.Shutdown"/> event is received.
		/// </para>
		/// <para>
		/// Remove the repository from this map. The loggers in the
		/// repository will also be shutdown so there is no need to
		/// explicitly release them from the map.
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void RepositoryShutdown(log4net.Repository.ILoggerRepository repository)
		{
		}

		#endregion Protected Instance Methods

		#region Private Instance Methods

		/// <summary>
		/// Event handler for repository shutdown event.
		/// </summary>
		/// <param name="sender">The sender of the event.</param>
		/// <param name="e">The event args.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ILoggerRepository_Shutdown(object sender, EventArgs e)
		{
		}

		#endregion Private Instance Methods

		#region Private Instance Fields

		/// <summary>
		/// The map is keyed by repository, so on shutdown one entry is removed and the loggers need
		/// not be released one by one.
		/// </summary>
		private readonly Hashtable m_repositories;

		/// <summary>
		/// The field is readonly, so the handler is fixed at construction and every wrapper from
		/// the base factory comes from the same handler.
		/// </summary>
		private readonly WrapperCreationHandler m_createWrapperHandler;

		/// <summary>
		/// Called when the <see cref="log4net.Repository.ILoggerRepository.Shutdown"/> event is received.
		/// </summary>
		private readonly log4net.Repository.LoggerRepositoryShutdownEventHandler m_onRepositoryShutdown;

		#endregion Private Instance Fields
	}
}
