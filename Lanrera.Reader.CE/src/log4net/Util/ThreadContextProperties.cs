using System;
using System.Runtime.CompilerServices;

namespace log4net.Util
{
	/// <summary>
	/// Implementation of Properties collection for the <see cref="ThreadContext"/>
	/// </summary>
	/// <remarks>
	/// <para>
	/// Class implements a collection of properties that is specific to each thread.
	/// The class is not synchronized as each thread has its own <see cref="ThreadContextProperties"/>.
	/// </para>
	/// </remarks>
	public sealed class ThreadContextProperties : ContextPropertiesBase
	{
		/// <summary>
		/// Each thread sees its own copy of this field, starting as null, so no locking is needed.
		/// A field initializer would only run for one thread, which is why creation happens lazily
		/// in GetProperties.
		/// </summary>
		[ThreadStatic]
		private static PropertiesDictionary s_threadProperties;

		/// <summary>
		/// Constructor (internal to prevent public instantiation)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ThreadContextProperties()
		{
		}

		/// <summary>
		/// Gets or sets the value of a property
		/// </summary>
		/// <value>
		/// The value for the property with the specified key
		/// </value>
		/// <remarks>
		/// <para>
		/// Gets or sets the value of a property
		/// </para>
		/// </remarks>
		public override object this[string key]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Reads pass create=false, so looking up a key on a thread that never set one
				// returns null without allocating a dictionary.
				PropertiesDictionary properties = GetProperties(false);
				if (properties != null)
				{
					return properties[key];
				}
				return null;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Only the setter forces the dictionary to exist for this thread.
				GetProperties(true)[key] = value;
			}
		}

		/// <summary>
		/// Remove a property
		/// </summary>
		/// <param name="key">the key for the entry to remove</param>
		/// <remarks>
		/// <para>
		/// Remove a property
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Remove(string key)
		{
			PropertiesDictionary properties = GetProperties(false);
			if (properties != null)
			{
				properties.Remove(key);
			}
		}

		/// <summary>
		/// Get the keys stored in the properties
		/// </summary>
		/// <returns>A set of keys</returns>
		/// <remarks>
		/// <para>
		/// Gets the keys stored in the properties, or <c>null</c> if none were set
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string[] GetKeys()
		{
			PropertiesDictionary properties = GetProperties(false);
			if (properties != null)
			{
				return properties.GetKeys();
			}
			else
			{
				// Callers get null rather than an empty array when nothing was ever set on this
				// thread.
				return null;
			}
		}

		/// <summary>
		/// Clear all properties
		/// </summary>
		/// <remarks>
		/// <para>
		/// Clear all properties
		/// </para>
		/// </remarks>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			PropertiesDictionary properties = GetProperties(false);
			if (properties != null)
			{
				properties.Clear();
			}
		}

		/// <summary>
		/// With create=false the result may be null; with create=true it is never null. The calling
		/// thread's live dictionary is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PropertiesDictionary GetProperties(bool create)
		{
			// Lazy initialize the ThreadProperties
			if (create && s_threadProperties == null) {
				s_threadProperties = new PropertiesDictionary();
			}
			return s_threadProperties;
		}
	}
}
