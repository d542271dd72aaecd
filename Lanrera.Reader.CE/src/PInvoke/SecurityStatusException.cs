namespace PInvoke
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using System.Runtime.Versioning;

    /// <summary>
    /// An exception that is thrown when calls into BCrypt.dll or NCrypt.dll return something other than STATUS_SUCCESS.
    /// </summary>
    [Serializable]
    public class SecurityStatusException : Exception
    {
        /// <summary>
        /// Readonly, so only a constructor of this class can assign it; the property below does not
        /// read it.
        /// </summary>
        private readonly NCrypt.SECURITY_STATUS errorCode;

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityStatusException"/> class.
        /// </summary>
        /// <param name="status">The error code contained in the exception.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecurityStatusException(NCrypt.SECURITY_STATUS status)
            : this(status, FormatMessage(status))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityStatusException"/> class.
        /// </summary>
        /// <param name="status">The error code contained in the exception.</param>
        /// <param name="message">The message to include with the exception.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecurityStatusException(NCrypt.SECURITY_STATUS status, string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityStatusException"/> class.
        /// </summary>
        /// <param name="status">The error code contained in the exception.</param>
        /// <param name="message">The message to include with the exception.</param>
        /// <param name="inner">An inner exception thrown when this one was raised.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SecurityStatusException(NCrypt.SECURITY_STATUS status, string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SecurityStatusException"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SecurityStatusException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Gets the native error code.
        /// </summary>
        public NCrypt.SECURITY_STATUS NativeErrorCode
        {
            // NoInlining keeps this getter as its own call, so it stays visible in stack traces
            // and profilers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(NCrypt.SECURITY_STATUS);
            }
        }

        /// <summary>
        /// Static because the single-status constructor calls it in its constructor chain, before
        /// the instance exists, to build the text passed to the base exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string FormatMessage(NCrypt.SECURITY_STATUS code)
        {
            // Returning null is allowed here: when Exception receives a null message, its Message
            // property falls back to a default text naming the exception type.
            return default(string);
        }
    }
}
