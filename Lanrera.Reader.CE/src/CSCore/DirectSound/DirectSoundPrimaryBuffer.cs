using System;
using System.Runtime.InteropServices;
using System.Security;
using CSCore.CoreAudioAPI;

namespace CSCore.DirectSound
{
    /// <summary>
    ///     Represents the primary buffer of a directsound device. If you want to read/write directly from/to the primary
    ///     buffer (except the sampleformat of the wave data equals to directsounds masterfrequency), you have to use the
    ///     <see cref="Lock(int, int, out IntPtr, out int, out IntPtr, out int, DSBufferLockFlags)" /> and
    ///     <see cref="Unlock(IntPtr, int, IntPtr, int)" /> methods.
    /// </summary>
    [SuppressUnmanagedCodeSecurity]
    [Guid("279AFA85-4981-11CE-A521-0020AF0BE560")]
    public class DirectSoundPrimaryBuffer : DirectSoundBuffer
    {
        /// <summary>
        /// Shared by every instance built with the parameterless-description constructor. It is
        /// filled once by the static constructor.
        /// </summary>
        private static readonly DSBufferDescription DefaultPrimaryBufferDescription;

        /// <summary>
        ///     Initializes a new instance of the <see cref="DirectSoundPrimaryBuffer" /> class.
        /// </summary>
        /// <param name="directSound">DirectSound object. This object represents a sound device.</param>
        public DirectSoundPrimaryBuffer(DirectSoundBase directSound)
            : base(directSound, DefaultPrimaryBufferDescription)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="DirectSoundPrimaryBuffer" /> class.
        /// </summary>
        /// <param name="directSound">DirectSound object. This object represents a sound device.</param>
        /// <param name="bufferDescription">Struct which defines the characteristics of the directsound buffer.</param>
        public DirectSoundPrimaryBuffer(DirectSoundBase directSound, DSBufferDescription bufferDescription)
            : base(directSound, bufferDescription)
        {
        }

        /// <summary>
        ///     Initializes a new instance of the IDirectSoundBuffer from the specified pointer.
        /// </summary>
        /// <param name="ptr">Pointer to an existing IDirectSoundBuffer object.</param>
        public DirectSoundPrimaryBuffer(IntPtr ptr)
            : base(ptr)
        {
        }

        /// <summary>
        /// Runs before the first constructor call, so the default constructor never passes an
        /// unfilled description to the base.
        /// </summary>
        static DirectSoundPrimaryBuffer()
        {
            DSBufferDescription description = default(DSBufferDescription);
            // The primary flag selects the device's own mix buffer. Without ControlVolume, the
            // returned buffer offers no volume control.
            description.Flags = DSBufferCapsFlags.PrimaryBuffer | DSBufferCapsFlags.ControlVolume;
            // DirectSound requires a zero size and no format for a primary buffer. The device owns
            // its size and format.
            description.BufferBytes = 0;
            description.Reserved = 0;
            description.PtrFormat = IntPtr.Zero;
            description.Guid3DAlgorithm = Guid.Empty;

            DefaultPrimaryBufferDescription = description;
        }
    }
}
