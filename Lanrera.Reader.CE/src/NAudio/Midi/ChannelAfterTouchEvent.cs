using System.IO;

namespace NAudio.Midi
{
    /// <summary>
    /// Represents a MIDI channel after touch event
    /// </summary>
    public class ChannelAfterTouchEvent : MidiEvent
    {
        private byte afterTouchPressure;

        /// <summary>
        /// Reads a Channel AfterTouch Event from a stream of MIDI data
        /// </summary>
        /// <param name="br">The stream of MIDI data bytes</param>
        public ChannelAfterTouchEvent(BinaryReader br)
        {
            // The stream constructor consumes exactly one byte, the pressure.
            afterTouchPressure = br.ReadByte();
        }

        /// <summary>
        /// Creates a Channel AfterTouch Message
        /// </summary>
        public ChannelAfterTouchEvent(long absoluteTime, int channel, int afterTouchPressure)
            : base(absoluteTime, channel, MidiCommandCode.ChannelAfterTouch)
        {
            this.AfterTouchPressure = afterTouchPressure;
        }

        /// <summary>
        /// Calls base class export first, then exports the data
        /// specific to this event
        /// </summary>
        public override void Export(ref long absoluteTime, BinaryWriter writer)
        {
            // The pressure byte is written after whatever the base class writes.
            base.Export(ref absoluteTime, writer);
            writer.Write(afterTouchPressure);
        }

        /// <summary>
        /// The Pressure setting for this event.
        /// </summary>
        public int AfterTouchPressure
        {
            get { return afterTouchPressure; }
            // Only the low 8 bits are kept and there is no range check, so 300 is stored as 44.
            set { afterTouchPressure = (byte)value; }
        }
    }
}
