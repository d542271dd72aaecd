/*
 * Three SafeHandle subclasses that behave identically: each starts from a zero handle, always
 * reports itself invalid, releases nothing, and exposes a shared static Null instance.
 */
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace PInvoke
{
    public static partial class NCrypt
    {
        public class SafeKeyHandle : SafeHandle
        {
            /// <summary>
            /// One shared instance, holding the zero handle that the constructor sets.
            /// </summary>
            public static readonly SafeKeyHandle Null = new SafeKeyHandle();

            /// <summary>
            /// Passing default gives a zero IntPtr as the wrapped handle.
            /// </summary>
            public SafeKeyHandle() : base(default, ownsHandle: true)
            {
            }

            public override bool IsInvalid
            {
                // Because this is always true, SafeHandle never calls ReleaseHandle on dispose or
                // finalization.
                get { return true; }
            }

            protected override bool ReleaseHandle()
            {
                return true;
            }
        }

        public class SafeProviderHandle : SafeHandle
        {
            public static readonly SafeProviderHandle Null = new SafeProviderHandle();

            public SafeProviderHandle() : base(default, ownsHandle: true)
            {
            }

            public override bool IsInvalid
            {
                // Same rule as the key handle: the handle is always invalid, so it is never
                // released.
                get { return true; }
            }

            protected override bool ReleaseHandle()
            {
                return true;
            }
        }

        public class SafeSecretHandle : SafeHandle
        {
            public static readonly SafeSecretHandle Null = new SafeSecretHandle();

            public SafeSecretHandle() : base(default, ownsHandle: true)
            {
            }

            public override bool IsInvalid
            {
                get { return true; }
            }

            /// <summary>
            /// Returns success without freeing anything.
            /// </summary>
            protected override bool ReleaseHandle()
            {
                return true;
            }
        }
    }
}
