/*
 * Both certification methods return default values without calling into native code.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

namespace CSCore.DirectSound
{
	[SuppressUnmanagedCodeSecurity]
	[Guid("C50A7E93-F395-4834-9EF6-7FA99DE50966")]
	public class DirectSound8 : DirectSoundBase
	{
		public DSResult VerifyCertificationNative(out DSCertification certified)
		{
			// An out parameter must be assigned before returning, so it gets its type's default
			// value.
			certified = default;
			return default;
		}

		public DSCertification VerifyCertification()
		{
			return default;
		}
	}
}
