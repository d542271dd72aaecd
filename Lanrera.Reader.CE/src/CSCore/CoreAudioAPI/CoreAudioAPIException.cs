using CSCore.Win32;
using System;

namespace CSCore.CoreAudioAPI
{
    [Serializable]
	public partial class CoreAudioAPIException : Win32ComException
	{
		public static void Try(int result, string interfaceName, string member)
		{
			// Every failure result throws, the audio client's own codes (0x88890001 and up) included,
			// since all of them are negative; success results return without error.
			if (result < 0)
			{
				throw new CoreAudioAPIException(result, interfaceName, member);
			}
		}
	}
}
