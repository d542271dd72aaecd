using System;
using CSCore.Win32;

namespace CSCore.MediaFoundation
{
    /// <summary>
    /// Exception thrown by Media Foundation.
    /// </summary>
    [Serializable]
    public class MediaFoundationException : Win32ComException
    {
        /// <summary>
        /// Tries to check whether the specified result value returned by a MediaFoundation method indicates success.
        /// </summary>
        /// <param name="result">The result value.</param>
        /// <param name="interfaceName">Name of the interface.</param>
        /// <param name="member">The member.</param>
        public static void Try(int result, string interfaceName, string member)
        {
            // A failure result, any negative one, throws this type, so handlers of Media
            // Foundation errors catch it.
            if (result < 0)
                throw new MediaFoundationException(result, interfaceName, member);
        }

        public MediaFoundationException(int result, string interfaceName, string member)
        {
            HResult = result;
        }
    }
}
