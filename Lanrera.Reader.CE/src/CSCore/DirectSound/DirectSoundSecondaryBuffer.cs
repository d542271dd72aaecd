using System;
using System.Runtime.InteropServices;
using System.Security;
using CSCore;

namespace CSCore.DirectSound
{
    /// <summary>
    ///     Represents a directsound buffer which is no primary buffer.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [Guid("6825A449-7524-4D82-920F-50E36AB3AB1E")]
    public class DirectSoundSecondaryBuffer : DirectSoundBuffer
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="DirectSoundSecondaryBuffer" /> class.
        /// </summary>
        /// <param name="directSound">DirectSound object. This object represents a sound device.</param>
        /// <param name="waveFormat">Format of the wave data to write to the directsound secondary buffer.</param>
        /// <param name="bufferSize">Size of the buffer in bytes.</param>
        public DirectSoundSecondaryBuffer(DirectSoundBase directSound, WaveFormat waveFormat, int bufferSize)
            : base(directSound, waveFormat, bufferSize)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DirectSoundSecondaryBuffer" /> class.
        /// </summary>
        /// <param name="directSound">DirectSound object. This object represents a sound device.</param>
        /// <param name="bufferDescription">Struct which defines the characteristics of the directsound buffer.</param>
        public DirectSoundSecondaryBuffer(DirectSoundBase directSound, DSBufferDescription bufferDescription)
            : base(directSound, bufferDescription)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the IDirectSoundBuffer from the specified pointer.
        /// </summary>
        /// <param name="ptr">Pointer to an existing IDirectSoundBuffer object.</param>
        public DirectSoundSecondaryBuffer(IntPtr ptr)
            : base(ptr)
        {
        }
    }
}
