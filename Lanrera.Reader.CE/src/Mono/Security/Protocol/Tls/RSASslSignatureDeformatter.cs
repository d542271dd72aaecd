using System;
using System.ComponentModel;
using System.Linq;
using System.Numerics;
using System.Security.Cryptography;
using sBfdEd01py3mQ0EETQn;
namespace Mono.Security.Protocol.Tls
{
	[LicenseProvider(typeof(ReVPW0zfUerpV9b3l8))]
	internal class RSASslSignatureDeformatter : AsymmetricSignatureDeformatter
	{
		private RSA rsa;

		private HashAlgorithm hash;

		public RSASslSignatureDeformatter()
		{
		}

		public RSASslSignatureDeformatter(AsymmetricAlgorithm key)
		{
			SetKey(key);
		}

		/// <summary>
		/// The key's public exponent opens the signature into the PKCS #1 block 01 FF .. FF 00 and
		/// the hash itself (the leading 00 drops out of the number): SSL signs the 36-byte MD5 and
		/// SHA-1 hash with no algorithm identifier.
		/// </summary>
		public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
		{
			RSAParameters key = rsa.ExportParameters(false);
			Func<byte[], BigInteger> number = bytes => new BigInteger(bytes.Reverse().Concat(new byte[1]).ToArray());
			byte[] block = BigInteger.ModPow(number(rgbSignature), number(key.Exponent), number(key.Modulus)).ToByteArray().Reverse().SkipWhile(b => b == 0).ToArray();
			byte[] expected = new byte[key.Modulus.Length - 1];
			expected[0] = 1;
			for (int i = 1; i < expected.Length - rgbHash.Length - 1; i++)
				expected[i] = 0xFF;
			Buffer.BlockCopy(rgbHash, 0, expected, expected.Length - rgbHash.Length, rgbHash.Length);
			return block.SequenceEqual(expected);
		}

		public override void SetHashAlgorithm(string strName)
		{
		}

		public override void SetKey(AsymmetricAlgorithm key)
		{
			rsa = (RSA)key;
		}
		static RSASslSignatureDeformatter()
		{
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			InitializeType();
			ValidateLicense(GetLicensedType(GetTypeHandle(33556648)));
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
