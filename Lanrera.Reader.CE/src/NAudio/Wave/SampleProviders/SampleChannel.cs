using System;

namespace NAudio.Wave.SampleProviders
{
    /// <summary>
    /// Sample provider that allows adjusting the volume of a channel and also allows metering
    /// </summary>
    public class SampleChannel : ISampleProvider
    {
        private readonly VolumeSampleProvider volume;
        private readonly MeteringSampleProvider metering;
        private readonly WaveFormat waveFormat;

        /// <summary>
        /// Creates a new SampleChannel
        /// </summary>
        /// <param name="waveProvider">the source audio provider</param>
        public SampleChannel(IWaveProvider waveProvider)
            : this(waveProvider, false)
        {
        }

        /// <summary>
        /// Creates a new SampleChannel, optionally forcing conversion of mono to stereo
        /// </summary>
        /// <param name="waveProvider">The source wave provider</param>
        /// <param name="forceStereo">If true, will always output stereo</param>
        public SampleChannel(IWaveProvider waveProvider, bool forceStereo)
        {
            ISampleProvider sampleStream = waveProvider.ToSampleProvider();
            // Only mono is upmixed. Other channel counts pass through unchanged.
            if (forceStereo && sampleStream.WaveFormat.Channels == 1)
            {
                sampleStream = new MonoToStereoSampleProvider(sampleStream);
            }

            // Read after the optional upmix, so forced stereo reports 2 channels.
            waveFormat = sampleStream.WaveFormat;
            // Metering wraps the source and volume wraps metering. Levels are therefore measured
            // before volume is applied, and changing Volume never changes the meter readings.
            metering = new MeteringSampleProvider(sampleStream);
            volume = new VolumeSampleProvider(metering);
        }

        /// <summary>
        /// Reads audio from the SampleChannel
        /// </summary>
        /// <returns>Number of samples read</returns>
        public int Read(float[] buffer, int offset, int sampleCount)
        {
            // Each read pulls through volume, then metering, then the source, so meter events fire
            // during this call.
            int samples = volume.Read(buffer, offset, sampleCount);
            return samples;
        }

        /// <summary>
        /// Waveformat for this SampleChannel.
        /// </summary>
        public WaveFormat WaveFormat { get { return waveFormat; } }

        /// <summary>
        /// Volume of this channel. 1.0f = unity gain (default), setting it to higher 
        /// values is allowed, but don't set it to anything lower than 0 
        /// </summary>
        public float Volume
        {
            get { return volume.Volume; }
            // Passed straight to the volume provider, with no range check here.
            set { volume.Volume = value; }
        }

        /// <summary>
        /// Raised periodically to inform the user of the max volume
        /// </summary>
        public event EventHandler<StreamVolumeEventArgs> PreVolumeMeter
        {
            add { metering.StreamVolume += value; }
            remove { metering.StreamVolume -= value; }
        }
    }
}
