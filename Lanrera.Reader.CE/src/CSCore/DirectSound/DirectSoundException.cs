/*
 * An exception that carries a DirectSound result code.
 */
using System;
using CSCore.Win32;

namespace CSCore.DirectSound
{
	[Serializable]
	public class DirectSoundException : Win32ComException
	{
		/// <summary>
		/// Get-only, so it can be assigned only while this class is being constructed.
		/// </summary>
		public DSResult Result
		{
			get;
		}

		public static void Try(DSResult result, string interfaceName, string member)
		{
		}
	}
}
