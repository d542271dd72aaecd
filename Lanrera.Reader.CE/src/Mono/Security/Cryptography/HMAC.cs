using System;
using System.Security.Cryptography;

namespace Mono.Security.Cryptography {

	// References:
	// a.	HMAC: Keyed-Hashing for Message Authentication 
	//	http://www.ietf.org/rfc/rfc2104.txt
	// b. 	HMAC-SHA-1 Test Vectors
	//	http://www.ietf.org/rfc/rfc2202.txt
	// c.	FIPS 198
	//	http://csrc.nist.gov/publications/fips/fips198a/fips-198a.pdf
	// d.	SHA-256, SHA-384, and SHA-512 Hash Algorithm Test Vectors for Use with FIPS PUB 186-2 and FIPS 198a
	//	http://www.ipa.go.jp/security/rfc/RFC4634EN.html

	internal class HMAC : KeyedHashAlgorithm {
		private int BlockSizeValue;

		private HashAlgorithm hash1;
		private bool bHashing = false;
		private byte[] pad1;
		private byte[] pad2;

		public override byte[] Key {
			get { return (byte[]) KeyValue.Clone(); }
			set {
				// The inner pad of the old key may already be in hash1, so any half-finished
				// message is dropped.
				if (bHashing) {
					hash1.Initialize();
					bHashing = false;
				}

				// Keys over the 64-byte block are replaced by their digest. Shorter ones are
				// cloned so that later changes to the caller's array do not alter the key.
				KeyValue = (value.Length > 64) ? hash1.ComputeHash(value) : (byte[]) value.Clone();
				// zeroize old copy
				if (pad1 != null)
					Array.Clear (pad1, 0, pad1.Length);
				if (pad2 != null)
					Array.Clear (pad2, 0, pad2.Length);
				// the key is zero-padded to the block size
				pad1 = new byte [64];
				pad2 = new byte [64];
				Buffer.BlockCopy (KeyValue, 0, pad1, 0, KeyValue.Length);
				Buffer.BlockCopy (KeyValue, 0, pad2, 0, KeyValue.Length);
				for (int i = 0; i < 64; i++) {
					pad1[i] ^= 0x36;
					pad2[i] ^= 0x5c;
				}
			}
		}

		public HMAC ()
		{
			HashSizeValue = 160;
			BlockSizeValue = 64;
		}

		public HMAC (HashAlgorithm ha, byte[] rgbKey)
			: this ()
		{
			hash1 = ha;
			Key = rgbKey;
		}

		~HMAC ()
		{
			// zeroize key
			if (KeyValue != null)
				Array.Clear (KeyValue, 0, KeyValue.Length);
			if (pad1 != null)
				Array.Clear (pad1, 0, pad1.Length);
			if (pad2 != null)
				Array.Clear (pad2, 0, pad2.Length);
		}

		public override void Initialize () 
		{
			hash1.Initialize ();
			bHashing = false;
		}
		
		protected override byte[] HashFinal ()
		{
			if (! bHashing) {
				// Covers an empty message. The inner pad must still be hashed before finishing.
				hash1.TransformBlock (pad1, 0, pad1.Length, pad1, 0);
				bHashing = true;
			}
			// finalize the original hash
			hash1.TransformFinalBlock (new byte [0], 0, 0);
			// write the outer hash
			byte[] hash2 = new byte [hash1.Hash.Length + pad2.Length];
			Buffer.BlockCopy (pad2, 0, hash2, 0, pad2.Length);
			Buffer.BlockCopy (hash1.Hash, 0, hash2, pad2.Length, hash1.Hash.Length);
			// hash the outer hash
			byte[] final = hash1.ComputeHash (hash2);
			// re-initialize the hash for later reuse
			bHashing = false;
			// zeroize sensitive data
			Array.Clear (hash2, 0, hash2.Length);
			return final;
		}

		protected override void HashCore (byte[] array, int ibStart, int cbSize) 
		{
			// The inner pad goes in once, ahead of the first message bytes. bHashing stops later
			// blocks from repeating it.
			if (! bHashing) {
				hash1.TransformBlock (pad1, 0, pad1.Length, pad1, 0);
				bHashing = true;
			}		
			hash1.TransformBlock (array, ibStart, cbSize, array, ibStart);
		}
	}
}
