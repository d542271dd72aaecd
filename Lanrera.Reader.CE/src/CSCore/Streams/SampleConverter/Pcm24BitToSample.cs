/*
 * Converts 24-bit PCM bytes read from Source into floats between -1 and 1.
 */
namespace CSCore.Streams.SampleConverter
{
    [System.ComponentModel.LicenseProvider(typeof(CSCoreLicenseProvider))]
    public class Pcm24BitToSample : WaveToSampleBase
    {
        public override int Read(float[] buffer, int offset, int count)
        {
            int read = Source.Read(_internalBuffer, 0, (count / _sampleSourceSize) * Source.WaveFormat.BytesPerSample * Source.WaveFormat.Channels);

            int j = 0;
            for (int i = 0; i + 2 < read; i += 3)
            {
                // Shifting the three bytes into the top of an int keeps the sign, so bytes 00 00
                // 80 give int.MinValue and therefore -1.
                int value = (_internalBuffer[i + 0] << 8) | (_internalBuffer[i + 1] << 16) | (_internalBuffer[i + 2] << 24);

                buffer[offset + (j++)] = value / 2147483648f;
            }

            return j;
        }
    }
}
