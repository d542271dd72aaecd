using System;

namespace CSCore.SoundIn
{
    /// <summary>
    /// EventArgs used in the Stopped event of a recording. Contains information about why the recording was stopped.
    /// </summary>
    public class RecordingStoppedEventArgs : StoppedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RecordingStoppedEventArgs"/> class, which indicates that the recording was stopped successfully.
        /// </summary>
        public RecordingStoppedEventArgs() : base()
        { }



        /// <summary>
        /// Initializes a new instance of the <see cref="RecordingStoppedEventArgs"/> class, which indicates an error.
        /// </summary>
        /// <param name="exception">The <see cref="System.Exception"/> which caused the recording to stop.</param>
        public RecordingStoppedEventArgs(Exception exception) : base(exception)
        { }
    }
}
