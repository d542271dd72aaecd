/*
 * Holds server-side settings on top of Context; the two certificate flags are read through
 * properties, but no member here assigns them, so both stay false, and SslStream returns null
 * rather than the sslStream field.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using sBfdEd01py3mQ0EETQn;
using Mono.Security.Protocol.Tls.Handshake;
using System.ComponentModel;
namespace Mono.Security.Protocol.Tls
{
	[LicenseProvider(typeof(ReVPW0zfUerpV9b3l8))]
	internal class ServerContext : Context
	{
		private SslServerStream sslStream;

		private bool clientCertificateRequired;

		private bool requestClientCertificate;

		public SslServerStream SslStream => null;

		public bool ClientCertificateRequired => clientCertificateRequired;

		public bool RequestClientCertificate => requestClientCertificate;
		/// <summary>
		/// Runs once before first use, passing a default handle and then a null type to
		/// ValidateLicense, which does nothing with either.
		/// </summary>
		static ServerContext()
		{
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			InitializeType();
			ValidateLicense(GetLicensedType(GetTypeHandle(33556653)));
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
