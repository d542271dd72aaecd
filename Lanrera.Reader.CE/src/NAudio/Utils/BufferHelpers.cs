using System;

namespace NAudio.Utils
{
	/// <summary>
	/// Buffer Helpers
	/// </summary>
	public static class BufferHelpers
	{
        /// <summary>
        /// Ensure buffer is big enough
        /// </summary>
        /// <param name="buffer">The buffer</param>
        /// <param name="bytesRequired">Bytes required</param>
        /// <returns>A buffer of at least the required size</returns>
        public static byte[] Ensure(byte[] buffer, int bytesRequired)
        {
            // A large enough buffer is returned as is, with its contents untouched. A new one
            // starts zeroed and nothing is copied, so callers must keep the returned reference.
            if (buffer == null || buffer.Length < bytesRequired)
            {
                buffer = new byte[bytesRequired];
            }
            return buffer;
        }
        
        /// <summary>
        /// Ensure buffer is big enough
        /// </summary>
        public static float[] Ensure(float[] buffer, int samplesRequired)
        {
            if (buffer == null || buffer.Length < samplesRequired)
            {
                buffer = new float[samplesRequired];
            }
            return buffer;
        }
    }
}
