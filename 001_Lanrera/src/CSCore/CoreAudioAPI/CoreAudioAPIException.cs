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
			// Only codes from E_BUFFER_NULL through E_SUBMIX_FAILURE throw; every other result
			// returns without error.
			bool flag = errorCode >= ErrorCodes.E_BUFFER_NULL && errorCode <= ErrorCodes.E_SUBMIX_FAILURE;
			if (flag)
			{
				throw new CoreAudioAPIException(result, interfaceName, member);
			}
		}
	}
}
