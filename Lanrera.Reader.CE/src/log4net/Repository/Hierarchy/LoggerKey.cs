namespace log4net.Repository.Hierarchy
{
	/// <summary>
	/// A fast comparable type for the logger name
	/// </summary>
	/// <remarks>
	/// This is used as the key in the collections in the <see cref="Hierarchy"/>
	/// class.
	/// </remarks>
	internal sealed class LoggerKey    {
		/// <summary>
		/// The logger name
		/// </summary>
		private readonly string name;

		/// <summary>
		/// The precomputed hashcode
		/// </summary>
		private readonly int hashCode;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">the logger name</param>
		internal LoggerKey(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Every key gives the same hash code, so hashed collections rely on Equals alone to tell
		/// keys apart.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            LoggerKey other = obj as LoggerKey;
            return other != null && string.Equals(name, other.name);
		}

	}


}
