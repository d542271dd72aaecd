using System.Collections;

using log4net;
using log4net.Core;
using log4net.Appender;

namespace log4net.Repository.Hierarchy
{
	/// <summary>
	///	Provision nodes are used where no logger instance has been specified
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class is an <see cref="ArrayList"/> subclass.
	/// </para>
	/// </remarks>
	internal sealed class ProvisionNode : ArrayList     {
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="log">the first child logger for this node</param>
		internal ProvisionNode(Logger log)
		{
		}

	}
}
