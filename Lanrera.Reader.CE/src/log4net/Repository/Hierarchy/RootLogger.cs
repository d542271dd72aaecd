using System;

using log4net.Core;
using log4net.Repository;

namespace log4net.Repository.Hierarchy
{
	/// <summary>
	/// Implementation of Root Category for the hierarchy.
	/// </summary>
	public class RootLogger : Logger     {

        private static readonly Type declaringType;

		/// <summary>
		/// Gets or sets the assigned <see cref="Level"/>, if any, for this Logger.
		/// </summary>
		public override Level Level
		{
			// Reads always return null, and the setter discards whatever value is assigned.
			get { return null; }
            set { }
		}


		/// <summary>
		/// Gets the effective level of the root logger.
		/// </summary>
		public override log4net.Core.Level EffectiveLevel
		{
			// The effective level is always null here, whatever Level was set to.
			get {return null;}
		}

	}

}
