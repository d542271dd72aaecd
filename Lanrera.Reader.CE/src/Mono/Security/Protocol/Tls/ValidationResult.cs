/*
 * Carries an outcome as three read-only values fixed by the constructor; with no setters, an
 * instance never changes after it is built.
 */
using System;
using System.ComponentModel;
using sBfdEd01py3mQ0EETQn;
namespace Mono.Security.Protocol.Tls
{
	[LicenseProvider(typeof(ReVPW0zfUerpV9b3l8))]
	public class ValidationResult
	{
		private bool trusted;

		private bool userDenied;

		private int errorCode;

		public bool Trusted => trusted;

		public bool UserDenied => userDenied;

		public int ErrorCode => errorCode;

		/// <summary>
		/// Stores the arguments as given and rejects no combination, so trusted true alongside a
		/// nonzero error code is kept as is.
		/// </summary>
		public ValidationResult(bool trusted, bool user_denied, int error_code)
		{
			this.trusted = trusted;
			userDenied = user_denied;
			errorCode = error_code;
		}
		static ValidationResult()
		{
			btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.CcHZl53jD();
			InitializeType();
			ValidateLicense(GetLicensedType(GetTypeHandle(33556656)));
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
