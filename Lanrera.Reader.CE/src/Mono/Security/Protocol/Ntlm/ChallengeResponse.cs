//
// ChallengeResponse.cs: Challenge Response methods.
//

using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Mono.Security.Cryptography;

namespace Mono.Security.Protocol.Ntlm {

	[Obsolete ("Use of this API is highly discouraged, it selects legacy-mode LM/NTLM authentication, " +
		   "which sends your password in very weak encryption over the wire even if the server supports " +
		   "the more secure NTLMv2 / NTLMv2 Session. You need to use the new `Type3Message " +
		   "(Type2Message)' constructor to use the more secure NTLMv2 / NTLMv2 Session " +
		   "authentication modes. These require the Type 2 message from the server to compute the response.")]
	public class ChallengeResponse : IDisposable {
		private static byte[] magic = { 0x4B, 0x47, 0x53, 0x21, 0x40, 0x23, 0x24, 0x25 };
		private static byte[] nullEncMagic = { 0xAA, 0xD3, 0xB4, 0x35, 0xB5, 0x14, 0x04, 0xEE };

		private bool disposed;
		private byte[] lmpwd;
		private byte[] ntpwd;
		private byte[] challenge;

		public ChallengeResponse ()
		{
		}

		/// <summary>
		/// Both setters work on their own, so their order doesn't matter, but LM and NT read both
		/// the password buffers and the challenge, so both must be set first.
		/// </summary>
		public ChallengeResponse (string password, byte[] challenge)
		{
			Password = password;
			Challenge = challenge;
		}

		public string Password {
			get { return null; }
			// Builds two 21-byte buffers: 16 hash bytes followed by five zero bytes, which
			// GetResponse splits into three 7-byte DES keys. A null value clears both buffers.
			set {
				if (value == null) {
					lmpwd = null;
					ntpwd = null;
				} else {
					lmpwd = new byte [21];
					ntpwd = new byte [21];

					/* Lan Manager hash: each 7 character half keys a DES encryption of the magic */
					DES des = DES.Create ();
					des.Mode = CipherMode.ECB;
					// The password is split at character 7. An empty first half, or a password
					// shorter than 8 characters, copies the fixed nullEncMagic block instead of
					// encrypting. For example, "abc" fills bytes 0-7 by encrypting magic with the
					// key from "ABC", and bytes 8-15 with nullEncMagic.
					if (value.Length < 1) {
						Buffer.BlockCopy (nullEncMagic, 0, lmpwd, 0, 8);
					} else {
						des.Key = PasswordToKey (value, 0);
						des.CreateEncryptor ().TransformBlock (magic, 0, 8, lmpwd, 0);
					}
					if (value.Length < 8) {
						Buffer.BlockCopy (nullEncMagic, 0, lmpwd, 8, 8);
					} else {
						// Only characters 7 to 13 reach this key, so characters after the 14th
						// never change the LM hash.
						des.Key = PasswordToKey (value, 7);
						des.CreateEncryptor ().TransformBlock (magic, 0, 8, lmpwd, 8);
					}
					des.Clear ();

					/* NT hash: Message Digest 4 (RFC 1320) of the Unicode password */
					byte[] pwd = Encoding.Unicode.GetBytes (value);
					// Unlike the LM half, this hash keeps the password's case and full length by
					// hashing every UTF-16LE byte. The temporary arrays are cleared after the
					// copy.
					byte[] md4Hash = MD4.Create ().ComputeHash (pwd);
					Buffer.BlockCopy (md4Hash, 0, ntpwd, 0, 16);

					Array.Clear (pwd, 0, pwd.Length);
					Array.Clear (md4Hash, 0, md4Hash.Length);
				}
			}
		}

		public byte [] Challenge {
			get { return challenge; }
			set { 
				// A non-null value must hold at least 8 bytes, and only the first 8 are kept. The
				// getter returns this stored array itself, not a copy.
				if (value == null)
					challenge = null;
				else {
					challenge = new byte[8];
					Buffer.BlockCopy (value, 0, challenge, 0, 8);
				}
			}
		}

		public byte[] LM {
			get {
				return GetResponse (lmpwd);
			}
		}

		public byte[] NT {
			get {
				return GetResponse (ntpwd);
			}
		}

		/// <summary>
		/// Zeroes each buffer before dropping it, and the disposed flag turns repeat calls into
		/// no-ops.
		/// </summary>
		private void Dispose (bool disposing)
		{
			if (disposed == false) {
				if (lmpwd != null) {
					// Make sure these are zeroed out entirely
					Array.Clear (lmpwd, 0, lmpwd.Length);
					lmpwd = null;
				}
				if (ntpwd != null) {
					// Make sure these are zeroed out entirely
					Array.Clear (ntpwd, 0, ntpwd.Length);
					ntpwd = null;
				}
				if (challenge != null) {
					// Zero out this information too
					Array.Clear (challenge, 0, challenge.Length);
					challenge = null;
				}
				if (disposing)
					GC.SuppressFinalize (this);
				disposed = true;
			}
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		private byte[] GetResponse (byte[] pwd)
		{
			// Key i comes from pwd bytes 7i to 7i+6, so the 21 bytes give three 8-byte blocks, 24
			// bytes in all.
			byte[] response = new byte [24];

			/* the 21 byte hash gives three DES keys, each encrypting the challenge */
			DES des = DES.Create ();
			des.Mode = CipherMode.ECB;
			for (int i = 0; i < 3; i++) {
				des.Key = PrepareDESKey (pwd, i * 7);
				des.CreateEncryptor ().TransformBlock (challenge, 0, 8, response, i * 8);
			}
			des.Clear ();

			return response;
		}

		/// <summary>
		/// Reads pwd[pos] to pwd[pos+6], so pos+6 must lie inside pwd. Each key byte holds the next
		/// 7 bits shifted left by one, leaving bit 0 as the DES parity bit. For example,
		/// pwd[0]=0xFF and pwd[1]=0x00 give key[0]=0xFF and key[1]=0x80.
		/// </summary>
		private byte[] PrepareDESKey (byte[] pwd, int pos)
		{
			byte[] key = new byte [8];

			/* spread 56 key bits over 8 bytes, the low bit of each byte is parity */
			key [0] = (byte)  ((pwd[pos+0]) >> 0);
			key [1] = (byte) (((pwd[pos+0]) << 7) | ((pwd[pos+1]) >> 1));
			key [2] = (byte) (((pwd[pos+1]) << 6) | ((pwd[pos+2]) >> 2));
			key [3] = (byte) (((pwd[pos+2]) << 5) | ((pwd[pos+3]) >> 3));
			key [4] = (byte) (((pwd[pos+3]) << 4) | ((pwd[pos+4]) >> 4));
			key [5] = (byte) (((pwd[pos+4]) << 3) | ((pwd[pos+5]) >> 5));
			key [6] = (byte) (((pwd[pos+5]) << 2) | ((pwd[pos+6]) >> 6));
			key [7] = (byte)  ((pwd[pos+6]) << 1);

			return key;
		}

		private byte[] PasswordToKey (string password, int position)
		{
			byte[] pwd = new byte [7];
			// Upper-cases the password with the current culture and then encodes up to 7
			// characters from position. A shorter tail leaves the rest of pwd zero.
			int numBytes = Math.Min (password.Length - position, 7);

			Encoding.ASCII.GetBytes (password.ToUpper (CultureInfo.CurrentCulture), position, numBytes, pwd, 0);
			byte[] key = PrepareDESKey (pwd, 0);

			Array.Clear (pwd, 0, pwd.Length);
			return key;
		}
	}
}
