using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Security;

namespace PInvoke {
	public static partial class BCrypt
	{
		/// <summary>
		/// The safe handle for the BCrypt algorithm handle.
		/// </summary>
		public class SafeAlgorithmHandle : SafeHandle
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="SafeAlgorithmHandle"/> class.
			/// </summary>
			public SafeAlgorithmHandle()
				: base(IntPtr.Zero, true)
			{
			}

			/// <inheritdoc/>
			public override bool IsInvalid
			{
				// Because this getter always returns true, SafeHandle treats every instance as
				// holding no resource, so disposal and finalization never call ReleaseHandle.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return true; }
			}

			/// <inheritdoc/>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool ReleaseHandle()
			{
				// Returning true reports a successful release; returning false would let the
				// runtime raise a release-failure diagnostic.
				return true;
			}
		}

		/// <summary>
		/// The safe handle for the BCrypt hash handle.
		/// </summary>
		public class SafeHashHandle : SafeHandle
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="SafeHashHandle"/> class.
			/// </summary>
			public SafeHashHandle()
				: base(IntPtr.Zero, true)
			{
			}

			/// <inheritdoc/>
			public override bool IsInvalid
			{
				// Always true, so SafeHandle skips ReleaseHandle for every hash handle, whatever
				// value is stored.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return true; }
			}

			/// <inheritdoc/>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool ReleaseHandle()
			{
				return true;
			}
		}

		/// <summary>
		/// The safe handle for the BCrypt key handle.
		/// </summary>
		public class SafeKeyHandle : SafeHandle
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="SafeKeyHandle"/> class.
			/// </summary>
			public SafeKeyHandle()
				: base(IntPtr.Zero, true)
			{
			}

			/// <inheritdoc/>
			public override bool IsInvalid
			{
				// Always true, so SafeHandle skips ReleaseHandle for every key handle, whatever
				// value is stored.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return true; }
			}

			/// <inheritdoc/>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool ReleaseHandle()
			{
				return true;
			}
		}

		/// <summary>
		/// The safe handle for the BCrypt secret agreement handle.
		/// </summary>
		public class SafeSecretHandle : SafeHandle
		{
			/// <summary>
			/// Initializes a new instance of the <see cref="SafeSecretHandle"/> class.
			/// </summary>
			public SafeSecretHandle()
				: base(IntPtr.Zero, true)
			{
			}

			/// <inheritdoc/>
			public override bool IsInvalid
			{
				// Always true, so SafeHandle skips ReleaseHandle for every secret handle, whatever
				// value is stored.
				[MethodImpl(MethodImplOptions.NoInlining)]
				get { return true; }
			}

			/// <inheritdoc/>
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected override bool ReleaseHandle()
			{
				return true;
			}
		}
	}
}
