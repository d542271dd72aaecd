/*
 * Wraps a mixer control whose value is one signed integer, exposing it both as a raw value and as
 * a percentage of the control's bounds. The Value getter copies the cached details structure into
 * unmanaged memory, asks the device for the current setting, and stores the answer back in the
 * cache. Percent and ToString both read Value, so each of them queries the device. Writing Value
 * only changes the cached structure and then calls the base class's ApplyChanges. MinValue and
 * MaxValue come from the bounds stored with the control.
 */
using System;
using NAudio.Utils;
using MI = NAudio.Mixer.MixerInterop;
using System.Runtime.InteropServices;

namespace NAudio.Mixer
{
    /// <summary>
    /// Class representing a signed mixer control
    /// </summary>
    public class SignedMixerControl : MixerControl
    {
        /// <summary>
        /// Cached copy of the last value read or set; the getter refreshes it and the setter
        /// changes its lValue before ApplyChanges.
        /// </summary>
        private MI.MIXERCONTROLDETAILS_SIGNED details;

        /// <summary>
        /// Creates a new signed mixer control
        /// </summary>
        internal SignedMixerControl(MI.MIXERCONTROL mixerControl, IntPtr mixerHandle, MixerFlags mixerHandleType, int nChannels) :
            base(mixerControl,mixerHandle, mixerHandleType, nChannels)
        {
        }

        /// <summary>
        /// Gets the details for this control
        /// </summary>
        protected override void GetDetails(IntPtr pDetails)
        {
            int listTextLength = Marshal.SizeOf(typeof(MI.MIXERCONTROLDETAILS_SIGNED));
            IntPtr buffer = Marshal.AllocCoTaskMem(listTextLength);
            Marshal.StructureToPtr(details, buffer, false);
            MmException.Try(MI.mixerGetControlDetails(mixerHandle, pDetails, MixerFlags), "mixerGetControlDetails");
            details = (MI.MIXERCONTROLDETAILS_SIGNED)Marshal.PtrToStructure(buffer, typeof(MI.MIXERCONTROLDETAILS_SIGNED));
            Marshal.FreeCoTaskMem(buffer);

        }

        /// <summary>
        /// Gets or sets the current value for this control
        /// </summary>
        public int Value
        {
            get
            {
                var mixerDetails = new MI.MIXERCONTROLDETAILS();
                mixerDetails.dwControlID = id;
                mixerDetails.item = 0;
                // Only item 0 is requested, so the API is told the size of a single signed
                // structure.
                mixerDetails.cbDetails = Marshal.SizeOf(details);
                IntPtr pDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(details));
                // The finally block frees the unmanaged buffer even when MmException.Try throws on
                // a failed query.
                try
                {
                    Marshal.StructureToPtr(details, pDetails, false);
                    mixerDetails.paDetails = pDetails;
                    MmException.Try(MI.mixerGetControlDetails(mixerHandle, ref mixerDetails, MixerFlags), "mixerGetControlDetails");
                    details = (MI.MIXERCONTROLDETAILS_SIGNED)Marshal.PtrToStructure(pDetails, typeof(MI.MIXERCONTROLDETAILS_SIGNED));
                    return details.lValue;
                }
                finally
                {
                    Marshal.FreeCoTaskMem(pDetails);
                }
            }
            set
            {
                details.lValue = value;
                ApplyChanges();
            }
        }

        /// <summary>
        /// Minimum value for this control
        /// </summary>
        public int MinValue
        {
            get 
            {
                return mixerControl.Bounds.lMinimum;
            }
        }

        /// <summary>
        /// Maximum value for this control
        /// </summary>
        public int MaxValue
        {
            get { return mixerControl.Bounds.lMaximum; }
        }

        /// <summary>
        /// Value as a percentage of the maximum value (Read/Write)
        /// </summary>
        public double Percent
        {
            get 
            { 
                // Maps the value onto 0 to 100 across the bounds; with bounds -100..100, a value
                // of 0 gives 100*(100/200) = 50.
                return 100.0*((Value - (double)mixerControl.Bounds.lMinimum) / ((double)mixerControl.Bounds.lMaximum-mixerControl.Bounds.lMinimum));
            }
            set 
            {
                // Inputs below 0 or above 100 are rejected before any change reaches the control.
                if ((value < 0) || (value > 100)) throw new ArgumentOutOfRangeException("percent");
                // The int cast truncates: with bounds 0..10, 33.3 gives 0 + (int)3.33 = 3.
                Value = mixerControl.Bounds.lMinimum + (int) (value * ((double)mixerControl.Bounds.lMaximum-mixerControl.Bounds.lMinimum) / 100.0);
            }
        }

        /// <summary>
        /// ToString
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} Signed {1} {2}-{3}", Name, Value, MinValue, MaxValue);
        }
    }
}
