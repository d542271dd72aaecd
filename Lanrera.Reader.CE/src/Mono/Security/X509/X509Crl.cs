/*
 * Defines a certificate revocation list type with a nested entry type, exposed through properties,
 * indexers, lookup and verification methods and a static file factory. As written, every getter
 * and method returns a fixed value: null for references, default(DateTime) for dates, zero for the
 * version and true for every boolean. Neither class's constructors assign any fields. Every member
 * carries MethodImplOptions.NoInlining, so the JIT keeps each one as its own call.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using Mono.Security.X509.Extensions;

namespace Mono.Security.X509 {

	/*
	 * Implement RFC2459 Certificate Revocation List.
	 */
	public class X509Crl {

		private string issuer;
		private byte version;
		private DateTime thisUpdate;
		private DateTime nextUpdate;
		private ArrayList entries;
		private string signatureOID;
		private byte[] signature;
		private X509ExtensionCollection extensions;
		private byte[] encoded;
		private byte[] hash_value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public X509Crl (byte[] crl)
		{
		}

		// properties

		public ArrayList Entries {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		/// <summary>
		/// Both indexers return null for any argument, including an index out of range or an empty
		/// serial array, so callers get null rather than an exception and must check for it.
		/// </summary>
		public X509CrlEntry this [int index] {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		public X509CrlEntry this [byte[] serialNumber] {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		public X509ExtensionCollection Extensions {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		public byte[] Hash {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		public string IssuerName {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		/// <summary>
		/// default(DateTime) is DateTime.MinValue with Kind Unspecified, so comparisons against
		/// real timestamps put this value before all of them.
		/// </summary>
		public DateTime NextUpdate {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return default(DateTime); }
		}

		public DateTime ThisUpdate {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return default(DateTime); }
		}

		public string SignatureAlgorithm {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		public byte[] Signature {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		public byte[] RawData {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return null; }
		}

		/// <summary>
		/// Returns 0 as a byte, whatever bytes were passed to the constructor.
		/// </summary>
		public byte Version {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return 0; }
		}

		public bool IsCurrent {
			[MethodImpl (MethodImplOptions.NoInlining)]
			get { return true; }
		}

		// methods

		[MethodImpl (MethodImplOptions.NoInlining)]
		private void Parse (byte[] crl)
		{
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public bool WasCurrent (DateTime instant)
		{
			return true;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public byte[] GetBytes ()
		{
			return null;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		private bool Compare (byte[] array1, byte[] array2)
		{
			return true;
		}

		/// <summary>
		/// Both GetCrlEntry overloads return null for every argument, so a null result carries no
		/// information about the certificate or serial number asked for.
		/// </summary>
		[MethodImpl (MethodImplOptions.NoInlining)]
		public X509CrlEntry GetCrlEntry (X509Certificate x509)
		{
			return null;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public X509CrlEntry GetCrlEntry (byte[] serialNumber)
		{
			return null;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public bool VerifySignature (X509Certificate x509)
		{
			return true;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		internal bool VerifySignature (DSA dsa)
		{
			return true;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		internal bool VerifySignature (RSA rsa)
		{
			return true;
		}

		[MethodImpl (MethodImplOptions.NoInlining)]
		public bool VerifySignature (AsymmetricAlgorithm aa)
		{
			return true;
		}

		// static methods

		[MethodImpl (MethodImplOptions.NoInlining)]
		static public X509Crl CreateFromFile (string filename)
		{
			// Returns null without reading the filename, so callers must check the result before
			// use.
			return null;
		}

		// Inner Class
		public class X509CrlEntry {
			private byte[] serialNumber;
			private DateTime revocationDate;
			private X509ExtensionCollection extensions;

			/// <summary>
			/// Both entry constructors are internal, so only code in this assembly can create
			/// entries, either from separate values or from an ASN1 node.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			internal X509CrlEntry (byte[] serialNumber, DateTime revocationDate, X509ExtensionCollection extensions)
			{
			}

			[MethodImpl (MethodImplOptions.NoInlining)]
			internal X509CrlEntry (ASN1 entry)
			{
			}

			// properties

			public byte[] SerialNumber {
				[MethodImpl (MethodImplOptions.NoInlining)]
				get { return null; }
			}

			public DateTime RevocationDate {
				[MethodImpl (MethodImplOptions.NoInlining)]
				get { return default(DateTime); }
			}

			public X509ExtensionCollection Extensions {
				[MethodImpl (MethodImplOptions.NoInlining)]
				get { return null; }
			}

			/// <summary>
			/// Returns null, so callers that encode an entry get no bytes and must handle null.
			/// </summary>
			[MethodImpl (MethodImplOptions.NoInlining)]
			public byte[] GetBytes ()
			{
				return null;
			}
		}
	}
}
