using CSCore.Win32;
using System;

namespace CSCore.CoreAudioAPI
{
    [Serializable]
	public partial class CoreAudioAPIException : Win32ComException
	{
		public static void Try(int result, string interfaceName, string member)
		{
			ErrorCodes errorCode = (ErrorCodes)result;
			// Codes from E_BUFFER_NULL through E_SUBMIX_FAILURE and any other failure result throw;
			// success results return without error.
			if ((errorCode >= ErrorCodes.E_BUFFER_NULL && errorCode <= ErrorCodes.E_SUBMIX_FAILURE) || result < 0)
			{
				throw new CoreAudioAPIException(result, interfaceName, member);
			}
		}
	}
}
