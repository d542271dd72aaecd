using System;
using System.ComponentModel;

namespace CSCore.MediaFoundation
{
	/// <summary>
	/// Contains known guids for several <see cref="MFTransform"/> categories.
	/// </summary>
	[LicenseProvider(typeof(sBfdEd01py3mQ0EETQn.ReVPW0zfUerpV9b3l8))]
	public static class MFTCategories
	{
		/// <summary>
		/// Contains the MFT Category Guid (Audio Decoder).
		/// </summary>
		public static readonly Guid AudioDecoder;

		/// <summary>
		/// Contains the MFT Category Guid (Audio Encoder).
		/// </summary>
		public static readonly Guid AudioEncoder;

		/// <summary>
		/// Contains the MFT Category Guid (Audio Effect).
		/// </summary>
		public static readonly Guid AudioEffect;

		/// <summary>
		/// Contains the MFT Category Guid (Video Encoder).
		/// </summary>
		public static readonly Guid VideoEncoder;

		/// <summary>
		/// Contains the MFT Category Guid (Video Decoder).
		/// </summary>
		public static readonly Guid VideoDecoder;

		/// <summary>
		/// Contains the MFT Category Guid (Video Effect).
		/// </summary>
		public static readonly Guid VideoEffect;

		/// <summary>
		/// Contains the MFT Category Guid (Video Processor).
		/// </summary>
		public static readonly Guid VideoProcessor;

		/// <summary>
		/// Contains the MFT Category Guid (Demultiplexer).
		/// </summary>
		public static readonly Guid Demultiplexer;

		/// <summary>
		/// Contains the MFT Category Guid (Multiplexer).
		/// </summary>
		public static readonly Guid Multiplexer;

		/// <summary>
		/// Contains the MFT Category Guid (Other MFTs)
		/// </summary>
		public static readonly Guid Other;

		/// <summary>
		/// Initializes the category guids.
		/// </summary>
		static MFTCategories()
		{
			// The first call, Initialize, registration and Prepare all run before any GetValue
			// lookup, so every Guid below is built only after that setup.
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			Initialize();
			RegisterType(ResolveType(GetTypeHandle(33558762)));
			Prepare();
			// GetValue must return a Guid string for each index. Null makes new Guid throw
			// ArgumentNullException, and malformed text makes it throw FormatException. Either one
			// fails this static constructor, so any later access to MFTCategories throws
			// TypeInitializationException.
			AudioDecoder = new Guid((string)GetValue(440844));
			// The indexes rise by 76 per field, for example 440844 + 76 = 440920, up to 441528 for
			// the tenth field.
			AudioEncoder = new Guid((string)GetValue(440920));
			AudioEffect = new Guid((string)GetValue(440996));
			VideoEncoder = new Guid((string)GetValue(441072));
			VideoDecoder = new Guid((string)GetValue(441148));
			VideoEffect = new Guid((string)GetValue(441224));
			VideoProcessor = new Guid((string)GetValue(441300));
			Demultiplexer = new Guid((string)GetValue(441376));
			Multiplexer = new Guid((string)GetValue(441452));
			Other = new Guid((string)GetValue(441528));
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

		internal static void Prepare()
		{
		}

		internal static object GetValue(int index)
		{
			return null;
		}

		internal static bool IsReady()
		{
			return true;
		}

		internal static bool IsEnabled()
		{
			return true;
		}
	}
}
