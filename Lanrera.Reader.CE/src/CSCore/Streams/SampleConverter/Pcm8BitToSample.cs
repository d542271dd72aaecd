/*
 * Converts unsigned 8-bit PCM bytes read from Source into floats.
 */
namespace CSCore.Streams.SampleConverter
{
    [System.ComponentModel.LicenseProvider(typeof(CSCoreLicenseProvider))]
    public class Pcm8BitToSample : WaveToSampleBase
    {
        public override int Read(float[] buffer, int offset, int count)
        {
            int read = Source.Read(_internalBuffer, 0, (count / _sampleSourceSize) * Source.WaveFormat.BytesPerSample * Source.WaveFormat.Channels);

            int j = 0;
            for (int i = 0; i < read; i++)
            {
                // Subtracting 128 centers each byte on zero, so 0 gives -1, 128 gives 0 and 255
                // gives about 0.992.
                buffer[offset + (j++)] = (float)(_internalBuffer[i] - 128) / 128f;
            }
            return j;
        }
    }
}
