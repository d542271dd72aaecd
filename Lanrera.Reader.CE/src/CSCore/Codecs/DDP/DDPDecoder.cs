/*
 * A MediaFoundationDecoder subclass that adds only static members. Its static constructor runs an
 * external setup call and then a local registration chain. Each of its availability queries
 * returns true whatever its arguments.
 */
using System;
using System.ComponentModel;
using System.Security.Permissions;

namespace CSCore.Codecs.DDP
{
	/// <summary>
	/// Decodes ddp streams. MediaFoundation (Windows 7 or newer) required.
	/// </summary>
	[LicenseProvider(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	public class DDPDecoder : CSCore.MediaFoundation.MediaFoundationDecoder
	{
		private static bool? _isSupported;

		static DDPDecoder()
		{
			// Runs once per application domain, before any static member is first used or an
			// instance is first created, and ahead of the local Initialize call.
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			Initialize();
			// GetTypeHandle returns a default handle, ResolveType maps it to null, and
			// RegisterType accepts that null without acting on it.
			RegisterType(ResolveType(GetTypeHandle(33558765)));
		}

		internal static bool IsAvailable()
		{
			return true;
		}

		internal static bool IsTransformAvailable(Guid category, Guid transformClsid)
		{
			return true;
		}

		internal static bool IsReady()
		{
			return true;
		}

		internal static bool IsEnabled()
		{
			return true;
		}

		internal static void Reset()
		{
		}

		internal static void Initialize()
		{
		}

		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return default(RuntimeTypeHandle);
		}

		internal static Type ResolveType(RuntimeTypeHandle handle)
		{
			return null;
		}

		internal static void RegisterType(Type type)
		{
		}

		/// <summary>
		/// Determines if the <see cref="IDecoder"/> is supported by this operating system.
		/// </summary>
		public static bool IsSupported
		{
			get
			{
				// Reports support on every system without calling IsAvailable or
				// IsTransformAvailable.
				return true;
			}
		}
	}
}
