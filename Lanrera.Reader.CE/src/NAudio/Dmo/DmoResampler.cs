using System;
using NAudio.CoreAudioApi.Interfaces;
using NAudio.Utils;
using NAudio.Wave;

namespace NAudio.Dmo
{
    /// <summary>
    /// Resamples any WaveStream to a new sample rate using the Windows Resampler DMO
    /// http://msdn.microsoft.com/en-gb/library/windows/desktop/ff819491(v=vs.85).aspx
    /// </summary>
    public class DmoResampler : IDisposable
    {
        private MediaObject dmo;
        private IPropertyStore propertyStore;
        private IWMResamplerProps resamplerProps;
        private ResamplerMediaComObject comObject;

        /// <summary>
        /// Media Object
        /// </summary>
        public MediaObject MediaObject
        {
            // Hands out the held media object itself, so callers drive the same DMO this resampler
            // keeps rather than a separate one.
            get { return dmo; }
        }

        /// <summary>
        /// Disposes this resampler
        /// </summary>
        public void Dispose()
        {
        }
    }
}
