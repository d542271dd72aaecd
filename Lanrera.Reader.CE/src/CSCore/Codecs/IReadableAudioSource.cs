/*
 * Declares a source that reads struct-typed samples into a caller's buffer range.
 */
namespace CSCore.Codecs
{
    public interface IReadableAudioSource<TDataType> : IAudioSource where TDataType : struct
    {
        int Read(TDataType[] buffer, int offset, int count);
    }
}
