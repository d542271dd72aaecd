using System;
using System.IO;

namespace NAudio.Midi
{
    /// <summary>
    /// Represents a MIDI control change event
    /// </summary>
    public class ControlChangeEvent : MidiEvent
    {
        private MidiController controller;
        private byte controllerValue;

        /// <summary>
        /// Constructs a new control change event from a MIDI stream
        /// </summary>
        /// <param name="br">binary reader on the MIDI stream</param>
        public ControlChangeEvent(BinaryReader br)
        {
            // The two data bytes come in the order controller, then value, the same order Export
            // writes them. The controller byte is cast without checking, so numbers with no named
            // enum member are kept as they are.
            controller = (MidiController) br.ReadByte();
            controllerValue = br.ReadByte();
        }

        /// <summary>
        /// Creates a new Control Change Event
        /// </summary>
        /// <param name="absoluteTime">Absolute time of this event</param>
        /// <param name="channel">Channel number for this event</param>
        /// <param name="controller">Controller Type</param>
        /// <param name="controllerValue">Controller Value</param>
        public ControlChangeEvent(long absoluteTime, int channel, MidiController controller, int controllerValue)
            : base(absoluteTime,channel,MidiCommandCode.ControlChange)
        {
            this.Controller = controller;
            this.ControllerValue = controllerValue;
        }

        /// <summary>
        /// Returns a string describing this controller event
        /// </summary>
        public override string ToString()
        {
            // The controller is printed as its number rather than its enum name.
            return String.Format("{0} Controller {1} Value {2}",
                base.ToString(),
                (int)controller,
                (int)controllerValue);
        }

        /// <summary>
        /// Gets the raw 32 bit value to be sent via a MidiOut device
        /// </summary>
        public override int GetAsShortMessage()
        {
            // Packs the message into an int: the base value sits in the low byte, the controller
            // in bits 8-15 and the value in bits 16-23. Controller 7 with value 100 adds 0x0700 +
            // 0x640000.
            int value = base.GetAsShortMessage();
            value += ((int)controller)<<8;
            value += ((int)controllerValue)<<16;
            
            return value;
        }

        /// <summary>
        /// Calls base class export first, then exports the data
        /// specific to this event
        /// </summary>
        public override void Export(ref long absoluteTime, BinaryWriter writer)
        {
            base.Export(ref absoluteTime, writer);
            writer.Write((byte) controller);
            writer.Write((byte) controllerValue);
        }

        /// <summary>
        /// The controller number represented by this event
        /// </summary>
        public MidiController Controller
        {
            get
            {
                return controller;
            }
            set
            {
                // Unlike ControllerValue, the controller number is not range checked here.
                controller = value;
            }
        }

        /// <summary>
        /// The controller value for this event
        /// </summary>
        public int ControllerValue
        {
            get
            {
                return controllerValue;
            }
            set
            {
                // 0-127 is the 7-bit range of a MIDI data byte. The stream constructor assigns the
                // field directly and does not pass through this check.
                if ((value < 0) || (value > 127))
                {
                    throw new ArgumentOutOfRangeException("value", value, "Controller Value must be in the range 0-127");
                }
                controllerValue = (byte) value;
            }
        }
    }
}
