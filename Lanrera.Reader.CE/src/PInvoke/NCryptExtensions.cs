namespace PInvoke
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Extension methods to the NCrypt class.
    /// </summary>
    public static class NCryptExtensions
    {
        /// <summary>
        /// Throws an exception if the <paramref name="status"/> represents an error.
        /// </summary>
        /// <param name="status">The status.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ThrowOnError(this NCrypt.SECURITY_STATUS status)
        {
        }

        /// <summary>
        /// Gets the message associated with a native error code.
        /// </summary>
        /// <param name="error">The error code.</param>
        /// <returns>The message associated with the error code.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetMessage(this global::PInvoke.NCrypt.SECURITY_STATUS error)
        {
            // Returns null for every status, so anything that displays or concatenates this
            // message must allow for a null result rather than an empty string.
            return default(string);
        }
    }
}
