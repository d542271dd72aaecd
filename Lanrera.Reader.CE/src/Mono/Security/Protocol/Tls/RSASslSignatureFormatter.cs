/*
 * Declares a signature formatter whose members keep no state: both constructors and SetKey leave
 * the rsa field null, SetHashAlgorithm ignores its name, and CreateSignature returns null for any
 * hash.
 */
using System;
using System.ComponentModel;
using System.Security.Cryptography;
using sBfdEd01py3mQ0EETQn;
namespace Mono.Security.Protocol.Tls
{
	[LicenseProvider(typeof(ReVPW0zfUerpV9b3l8))]
	internal class RSASslSignatureFormatter : AsymmetricSignatureFormatter
	{
		private RSA rsa;

		private HashAlgorithm hash;

		public RSASslSignatureFormatter()
		{
		}

		public RSASslSignatureFormatter(AsymmetricAlgorithm key)
		{
		}

		public override byte[] CreateSignature(byte[] rgbHash)
		{
			return null;
		}

		public override void SetHashAlgorithm(string strName)
		{
		}

		public override void SetKey(AsymmetricAlgorithm key)
		{
		}
		/// <summary>
		/// Runs once before first use; the token yields a default handle, that handle yields a null
		/// type, and ValidateLicense returns without acting on it.
		/// </summary>
		static RSASslSignatureFormatter()
		{
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			InitializeType();
			ValidateLicense(GetLicensedType(GetTypeHandle(33556649)));
		}
		internal static void InitializeType()
		{
		}
		internal static RuntimeTypeHandle GetTypeHandle(int token)
		{
			return default(RuntimeTypeHandle);
		}
		internal static Type GetLicensedType(RuntimeTypeHandle handle)
		{
			return null;
		}
		internal static void ValidateLicense(Type type)
		{
		}
	}
}
