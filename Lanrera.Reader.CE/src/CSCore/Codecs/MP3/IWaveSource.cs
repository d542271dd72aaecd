/*
 * Narrows the readable source to bytes and adds format, seekability, position and length.
 */
using CSCore.Codecs;

namespace CSCore.Codecs.MP3
{
    public interface IWaveSource : IReadableAudioSource<byte>
    {
        WaveFormat WaveFormat { get; }

        bool CanSeek { get; }

        long Position { get; set; }

        long Length { get; }
    }
}
