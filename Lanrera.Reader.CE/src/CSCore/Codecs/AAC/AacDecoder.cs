/*
 * Declares a MediaFoundationDecoder subclass that adds only static members. Its static constructor
 * runs an external setup call, then Initialize, then a chain of three type calls. Each
 * availability query returns true without looking at its arguments.
 */
namespace CSCore.Codecs.AAC
{
	/// <summary>
	/// Decodes aac streams. MediaFoundation (Windows 7 or newer) required.
	/// </summary>
	[System.ComponentModel.LicenseProvider(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	public class AacDecoder : CSCore.MediaFoundation.MediaFoundationDecoder
	{
		private static bool? _isSupported;

		static AacDecoder()
		{
			// Static constructors run once per application domain, so this external call runs
			// before the type's statics are first used or an instance is created.
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			Initialize();
			// As written, GetTypeHandle gives a default handle, ResolveType turns it into null and
			// RegisterType ignores it.
			RegisterType(ResolveType(GetTypeHandle(33558761)));
		}

		/// <summary>
		/// Determines if the <see cref="IDecoder"/> is supported by this operating system.
		/// </summary>
		public static bool IsSupported
		{
			get
			{
				// True on every system, without calling any of the helpers below.
				return true;
			}
		}

		internal static bool IsAvailable()
		{
			return true;
		}

		internal static bool IsTransformAvailable(System.Guid category, System.Guid transformClsid)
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

		internal static System.RuntimeTypeHandle GetTypeHandle(int token)
		{
			return default(System.RuntimeTypeHandle);
		}

		internal static System.Type ResolveType(System.RuntimeTypeHandle handle)
		{
			return null;
		}

		internal static void RegisterType(System.Type type)
		{
		}
	}
}
