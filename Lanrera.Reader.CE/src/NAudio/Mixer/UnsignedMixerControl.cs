using System;
using System.Runtime.InteropServices;
using MI = NAudio.Mixer.MixerInterop;

namespace NAudio.Mixer
{
    /// <summary>
    /// Class representing an unsigned mixer control
    /// </summary>
    public class UnsignedMixerControl : MixerControl
    {
        /// <summary>
        /// One entry per channel, with at least one so details[0] exists even when nChannels is 0.
        /// </summary>
        private MI.MIXERCONTROLDETAILS_UNSIGNED[] details;

        /// <summary>
        /// Creates a new unsigned mixer control
        /// </summary>
        internal UnsignedMixerControl(MI.MIXERCONTROL mixerControl, IntPtr mixerHandle, MixerFlags mixerHandleType, int nChannels) :
            base(mixerControl,mixerHandle, mixerHandleType, nChannels)
        {
            // GetDetails repeats this guard so it also works if it runs before this constructor
            // body has.
            if (details == null) details = new MI.MIXERCONTROLDETAILS_UNSIGNED[Math.Max(1, nChannels)];
        }

        /// <summary>
        /// Gets the details for this control
        /// </summary>
        protected override void GetDetails(IntPtr pDetails)
        {
            if (details == null) details = new MI.MIXERCONTROLDETAILS_UNSIGNED[Math.Max(1, nChannels)];
            // Only channel 0 is refreshed here; the other entries keep their cached values.
            details[0] = (MI.MIXERCONTROLDETAILS_UNSIGNED)Marshal.PtrToStructure(pDetails, typeof(MI.MIXERCONTROLDETAILS_UNSIGNED));
        }

        /// <summary>
        /// Gets or sets the current value for this control
        /// </summary>
        public uint Value
        {
            get
            {
                var mixerDetails = new MI.MIXERCONTROLDETAILS();
                mixerDetails.dwControlID = id;
                mixerDetails.item = 0;
                // The buffer holds nChannels structures back to back, and the API is told the size
                // of one.
                mixerDetails.cbDetails = Marshal.SizeOf(details[0]);
                IntPtr pDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(details[0]) * nChannels);
                try
                {
                    for (int n=0; n<nChannels; n++)
                    {
                        // Offsets are computed in 64 bits so pointers are not truncated in a
                        // 64-bit process. With a 4-byte structure, channel 2 starts 8 bytes in.
                        Marshal.StructureToPtr(details[n], new IntPtr(pDetails.ToInt64()+(long)(n*Marshal.SizeOf(details[0]))), false);
                    }
                    mixerDetails.paDetails = pDetails;

                    MmException.Try(MI.mixerGetControlDetails(mixerHandle, ref mixerDetails, MixerFlags), "mixerGetControlDetails");

                    for (int n = 0; n < nChannels; n++)
                    {
                        details[n] = (MI.MIXERCONTROLDETAILS_UNSIGNED) Marshal.PtrToStructure(new IntPtr(pDetails.ToInt64() + (long) (n*Marshal.SizeOf(details[0]))), typeof (MI.MIXERCONTROLDETAILS_UNSIGNED));
                    }

                    // All channels are read back into the cache, but only channel 0 is returned.
                    return details[0].dwValue;
                }
                finally
                {
                    Marshal.FreeCoTaskMem(pDetails);

                }
            }
            set
            {
                // Only channel 0 changes; the other channels keep the values last read.
                details[0].dwValue = value;
                ApplyChanges();
            }
        }

        /// <summary>
        /// Gets the minimum value for this control
        /// </summary>
        public uint MinValue
        {
            get
            {
                // Unchecked cast: a negative lMinimum wraps, so -1 becomes 4294967295.
                return (uint)mixerControl.Bounds.lMinimum;
            }
        }

        /// <summary>
        /// Gets the maximum value for this control
        /// </summary>
        public uint MaxValue
        {
            get { return (uint)mixerControl.Bounds.lMaximum; }
        }

        /// <summary>
        /// Value as a percentage of the maximum value (Read/Write)
        /// </summary>
        public double Percent
        {
            get 
            {
                return 100.0 * (Value / (double)(mixerControl.Bounds.lMaximum - mixerControl.Bounds.lMinimum));
            }
            set 
            {
                if ((value < 0) || (value > 100)) throw new ArgumentOutOfRangeException("percent");
                // Truncates: 25% of a 65535 range is 16383.75, stored as 16383.
                Value = (uint)(value * (mixerControl.Bounds.lMaximum - mixerControl.Bounds.lMinimum) / 100.0);
            }
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} Unsigned {1} {2}-{3}", Name, Value, MinValue, MaxValue);
        }
    }
}
