/*
 * Reads IEEE float wave bytes from Source and copies them unchanged into the caller's float
 * buffer.
 */
using System;

namespace CSCore.Streams.SampleConverter
{
    [System.ComponentModel.LicenseProvider(typeof(CSCoreLicenseProvider))]
    public class IeeeFloatToSample : WaveToSampleBase
    {
        public override int Read(float[] buffer, int offset, int count)
        {
            int read = Source.Read(_internalBuffer, 0, (count / _sampleSourceSize) * Source.WaveFormat.BytesPerSample * Source.WaveFormat.Channels);

            Buffer.BlockCopy(_internalBuffer, 0, buffer, offset * sizeof(float), read);

            // Byte count becomes sample count, so 4096 bytes read give 1024 floats.
            return read / sizeof(float);
        }
    }
}
