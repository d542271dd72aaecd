//
// MD5SHA1.cs: Combines MD5 and SHA-1 hashes used by RSA in PKCS#1 v1.5
//

using System;
using System.Security.Cryptography;

namespace Mono.Security.Cryptography {

	/// <summary>
	/// The digest is the 16-byte MD5 followed by the 20-byte SHA-1 of the same input, 36 bytes in
	/// all.
	/// </summary>
	internal class MD5SHA1 : HashAlgorithm {

		private HashAlgorithm md5;
		private HashAlgorithm sha;
		private bool hashing;

		public MD5SHA1 ()
		{
			md5 = MD5.Create ();
			sha = SHA1.Create ();
		}

		public override void Initialize () 
		{
			md5.Initialize ();
			sha.Initialize ();
			hashing = false;
		}

		protected override byte[] HashFinal () 
		{
			byte[] output = new byte [16 + 20];
			// finalize hashes
			md5.TransformFinalBlock (new byte[0], 0, 0);
			sha.TransformFinalBlock (new byte[0], 0, 0);
			// combine hashes
			Buffer.BlockCopy (md5.Hash, 0, output, 0, 16);
			Buffer.BlockCopy (sha.Hash, 0, output, 16, 20);
			// reinitilize for future hashing
			hashing = false;
			return output;
		}

		protected override void HashCore (byte[] array, int ibStart, int cbSize) 
		{
			// The first block after a final result or Initialize restarts both digests, so both
			// always cover the same bytes.
			if (!hashing) {
				md5.Initialize ();
				sha.Initialize ();
				hashing = true;
			}

			md5.TransformBlock (array, ibStart, cbSize, array, ibStart);
			sha.TransformBlock (array, ibStart, cbSize, array, ibStart);
		}

		// calculate signature (PKCS#1 v1.1, 10.2.2)
		// DigestInfoAlgorithm DigestInfo ::= SEQUENCE {
		//             Digest OCTET STRING }
		public byte[] CreateSignature (RSA rsa) 
		{
			RSAPKCS1SignatureFormatter rsapad = new RSAPKCS1SignatureFormatter ();
			rsapad.SetKey (rsa);
			rsapad.SetHashAlgorithm ("MD5SHA1");
			// This signs the last completed result, so the data must be fully hashed before
			// calling.
			return rsapad.CreateSignature (Hash);
		}

		// verify signature (PKCS#1 v1.1, 10.2.2)
		// DigestInfoAlgorithm DigestInfo ::= SEQUENCE {
		//             Digest OCTET STRING }
		public bool VerifySignature (RSA rsa, byte[] rgbSignature) 
		{
			RSAPKCS1SignatureDeformatter rsadfd = new RSAPKCS1SignatureDeformatter ();
			rsadfd.SetKey (rsa);
			rsadfd.SetHashAlgorithm ("MD5SHA1");
			// The signature is checked against the last completed result, as in CreateSignature.
			return rsadfd.VerifySignature (Hash, rgbSignature);
		}
	}
}
