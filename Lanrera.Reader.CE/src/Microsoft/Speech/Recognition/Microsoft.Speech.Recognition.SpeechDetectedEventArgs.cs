/*
 * Event data holding the audio position where speech was detected; only this assembly can
 * construct it, and handlers read it back unchanged.
 */
using System;
using System.Runtime.CompilerServices;

namespace Microsoft.Speech.Recognition
{
    public class SpeechDetectedEventArgs : EventArgs
    {
        /// <summary>
        /// Assigned only in the constructor and exposed without a setter.
        /// </summary>
        private TimeSpan _audioPosition;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SpeechDetectedEventArgs(TimeSpan audioPosition)
        {
            _audioPosition = audioPosition;
        }

        public TimeSpan AudioPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _audioPosition;
            }
        }
    }
}
