/*
 * Converts 16-bit PCM bytes read from Source into floats between -1 and 1.
 */
using System;

namespace CSCore.Streams.SampleConverter
{
    [System.ComponentModel.LicenseProvider(typeof(CSCoreLicenseProvider))]
    public class Pcm16BitToSample : WaveToSampleBase
    {
        public override int Read(float[] buffer, int offset, int count)
        {
            int read = Source.Read(_internalBuffer, 0, (count / _sampleSourceSize) * Source.WaveFormat.BytesPerSample * Source.WaveFormat.Channels);

            int j = 0;
            // Each pair of bytes forms one sample, and a lone trailing byte is dropped.
            for (int i = 0; i + 1 < read; i += 2)
            {
                // Dividing by 32768 maps -32768 to -1 and 32767 to about 0.99997.
                buffer[offset + (j++)] = BitConverter.ToInt16(_internalBuffer, i) / 32768f;
            }
            return j;
        }
    }
}
