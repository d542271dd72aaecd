/*
 * Declares the types for PKCS#8 private key data, in plain and encrypted form, plus an abstract
 * RC4 base that joins the SymmetricAlgorithm hierarchy. PKCS8 cannot be instantiated: it exposes a
 * static check on raw bytes and two nested classes, one per ASN.1 structure in its comments. Each
 * nested class has a byte-array constructor, property accessors, a private Decode and GetBytes.
 * PrivateKeyInfo adds static helpers that turn RSA and DSA keys into byte arrays and back. RC4
 * records its legal block and key sizes once, in a static constructor shared by every instance.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

namespace Mono.Security.Cryptography
{
	public sealed class PKCS8 {
		
		// Private Key Information (PKCS#8)
		// PrivateKeyInfo ::= SEQUENCE {
		//	    version				Version,
		//	    algorithm			AlgorithmIdentifier,
		//	    PrivateKey			OCTET STRING,
		//	    attributes			[0] IMPLICIT Attributes OPTIONAL 
		//	}
		// EncryptedPrivateKeyInfo ::= SEQUENCE {
		//	    encryptionAlgorithm	AlgorithmIdentifier,
		//	    encryptedData		OCTET STRING }
		
		public enum KeyInfo {
			/// <summary>
			/// PrivateKey has the value 0, so default(KeyInfo) yields PrivateKey rather than
			/// Unknown.
			/// </summary>
			PrivateKey,
			EncryptedPrivateKey,
			Unknown
		}
		
		/// <summary>
		/// Private, so PKCS8 is never created and callers reach its static member and nested
		/// classes by type name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PKCS8 ()
		{
		}
		
		/// <summary>
		/// Overloads rather than hides object.GetType(), because the parameter lists differ: calls
		/// with a byte array bind here, and parameterless calls still return the runtime type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static KeyInfo GetType (byte[] data)
		{
			return default(KeyInfo);
		}
		
		public class PrivateKeyInfo {
			private int _version;
			private string _algorithm;
			private byte[] _key;
			private ArrayList _list;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PrivateKeyInfo ()
			{
			}
			
			/// <summary>
			/// Chains to the parameterless constructor first, so any setup there runs before work
			/// that depends on the data.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PrivateKeyInfo (byte[] data) : this ()
			{
			}
			
			public string Algorithm {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(string);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
				}
			}
			
			public ArrayList Attributes {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(ArrayList);
				}
			}
			
			public byte[] PrivateKey {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(byte[]);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
				}
			}
			
			public int Version {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(int);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void Decode (byte[] data)
			{
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] GetBytes ()
			{
				return default(byte[]);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static byte[] Copy (byte[] src)
			{
				return default(byte[]);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static byte[] Copy (byte[] src, int length)
			{
				return default(byte[]);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static RSA DecodeRSA (byte[] keypair)
			{
				return default(RSA);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static byte[] Encode (RSA rsa)
			{
				return default(byte[]);
			}
			
			/// <summary>
			/// Unlike DecodeRSA, this takes the DSA domain parameters as a separate argument. In
			/// PKCS#8 they travel in the AlgorithmIdentifier, not in the private key bytes.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static DSA DecodeDSA (byte[] privateKey, DSAParameters dsaParameters)
			{
				return default(DSA);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public static byte[] Encode (DSA dsa)
			{
				return default(byte[]);
			}
			
			/// <summary>
			/// Overload resolution uses the static type of the argument. A variable typed RSA or
			/// DSA picks the matching overload above, so this one is chosen only when the argument
			/// is typed AsymmetricAlgorithm or another subclass.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public static byte[] Encode (AsymmetricAlgorithm aa)
			{
				return default(byte[]);
			}
		}
		
		/*
		   	PKCS #8 allows private keys to be encrypted.  PKCS #8 uses the ASN.1 type EncryptedPrivateKeyInfo to represent a 
		   	private key encrypted with any encryption scheme.
		   
		   	EncryptedPrivateKeyInfo ::= SEQUENCE {
			    encryptionAlgorithm AlgorithmIdentifier {{PBES1}},
			    encryptedData EncryptedData
		   	}

		   	EncryptedData ::= OCTET STRING
		   
		   	The fields of type EncryptedPrivateKeyInfo have the following meanings:
		   	- encryptionAlgorithm identifies the encryption algorithm under which the private key is encrypted.
		   	- encryptedData is the result of encrypting the private key.
		*/
		public class EncryptedPrivateKeyInfo {
			private string _algorithm;
			private byte[] _salt;
			private int _iterations;
			private byte[] _data;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EncryptedPrivateKeyInfo ()
			{
			}
			
			/// <summary>
			/// Like PrivateKeyInfo, this runs the parameterless constructor before handling the
			/// data.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EncryptedPrivateKeyInfo (byte[] data) : this ()
			{
			}
			
			public string Algorithm {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(string);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
				}
			}
			
			public byte[] EncryptedData {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(byte[]);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
				}
			}
			
			public byte[] Salt {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(byte[]);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
				}
			}
			
			public int IterationCount {
				[MethodImpl(MethodImplOptions.NoInlining)]
				get {
					return default(int);
				}
				[MethodImpl(MethodImplOptions.NoInlining)]
				set {
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private void Decode (byte[] data)
			{
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public byte[] GetBytes ()
			{
				return default(byte[]);
			}
		}
	}

	public abstract class RC4 : SymmetricAlgorithm {	
		/// <summary>
		/// Static, so one array is shared by all RC4 instances and subclasses.
		/// </summary>
		private static KeySizes[] s_legalBlockSizes;
		private static KeySizes[] s_legalKeySizes;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RC4 ()
		{
			// KeySizes(64, 64, 0) admits exactly one size: the minimum and maximum are both 64
			// bits, and a skip of 0 allows no other values.
			s_legalBlockSizes = new KeySizes[] { new KeySizes (64, 64, 0) };
			// Key sizes run from 40 to 2048 bits in 8-bit steps. For example, 128 is legal because
			// (128 - 40) / 8 = 11 is whole, while 44 is not because it falls between 40 and 48.
			s_legalKeySizes = new KeySizes[] { new KeySizes (40, 2048, 8) };
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RC4 ()
		{
		}
		
		/// <summary>
		/// Overrides the base IV property, so RC4 decides how IV reads and writes behave rather
		/// than using SymmetricAlgorithm's default.
		/// </summary>
		public override byte[] IV {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return default(byte[]);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static new RC4 Create ()
		{
			return default(RC4);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static new RC4 Create (string algName)
		{
			return default(RC4);
		}
	}
}
