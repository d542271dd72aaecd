// The pieces of CSCore's missing core that the compiled fragments name, and no more.
using System;
using System.Collections.Generic;
using System.IO;

namespace CSCore.Codecs.FLAC
{
    /// <summary>
    /// Four positions in declaration order, so their values run from 0 for OutSideOfFrame to 3 for
    /// SubFrame.
    /// </summary>
    public enum FlacLayer
    {
        OutSideOfFrame,
        Metadata,
        Frame,
        SubFrame,
    }
}

namespace CSCore.Codecs.AIFF
{
    public partial class AiffChunkContainer
    {
        /// <summary>
        /// Hands the reader and chunk id to the base constructor, then starts the container with an
        /// empty chunk list.
        /// </summary>
        public AiffChunkContainer(BinaryReader binaryReader, string chunkId) : base(binaryReader, chunkId)
        {
            _chunks = new List<AiffChunk>();
        }
    }
}

namespace CSCore.CoreAudioAPI
{
    /// <summary>
    /// Each state is one bit, so states combine with |; All is 0xF, the four bits together (1 | 2 |
    /// 4 | 8 = 15).
    /// </summary>
    public enum DeviceState
    {
        Active = 0x1,
        Disabled = 0x2,
        NotPresent = 0x4,
        UnPlugged = 0x8,
        All = 0xF,
    }

    public class DeviceNotificationEventArgs : EventArgs
    {
        public string DeviceId { get; protected set; }
    }

    public partial class CoreAudioAPIException
    {
        public CoreAudioAPIException(int result, string interfaceName, string member)
        {
            // Only the result code is kept, as the exception's HResult.
            HResult = result;
        }
    }
}

namespace CSCore.XAudio2
{
    public enum XAudio2Processor
    {
        /// <summary>
        /// The default processor is 1; any processor is -1, which as an int has every bit set.
        /// </summary>
        Xaudio2DefaultProcessor = 1,
        Xaudio2AnyProcessor = -1,
    }
}

namespace CSCore.SoundIn
{
    public class StoppedEventArgs : EventArgs
    {
        /// <summary>
        /// Chains to the other constructor with null, so Exception is null after a stop without an
        /// error.
        /// </summary>
        public StoppedEventArgs() : this(null)
        {
        }

        public StoppedEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}

namespace CSCore.DirectSound
{
    public enum DSResult
    {
        Ok = 0,
    }
}

namespace CSCore.Streams
{
    public interface IFadeStrategy
    {
        float CurrentVolume { get; }
        float TargetVolume { get; }
        bool IsFading { get; }
        int SampleRate { get; set; }
        int Channels { get; set; }
        event EventHandler FadingFinished;
        void StartFading(float? from, float to, TimeSpan duration);
        void StartFading(float? from, float to, double duration);
        void StopFading();
        void ApplyFading(float[] buffer, int offset, int count);
    }
}
