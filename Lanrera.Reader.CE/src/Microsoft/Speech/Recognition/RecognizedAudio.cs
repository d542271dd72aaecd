namespace Microsoft.Speech.Recognition
{
    using System;
    using System.IO;
    using System.Linq;
    using Microsoft.Speech.AudioFormat;
    using Microsoft.Speech.Internal;

    /// <summary>
    /// Represents the audio from a recognition operation.
    /// </summary>
    [Serializable]
    public class RecognizedAudio
    {
        /// <summary>
        /// Start time of the audio input.
        /// </summary>
        private DateTime _recognitionAudioStartTime;

        /// <summary>
        /// Length of the audio input.
        /// </summary>
        private TimeSpan _recognizedAudioLength;

        /// <summary>
        /// Offset of the audio within the audio input.
        /// </summary>
        private TimeSpan _recognitionAudioOffset;

        /// <summary>
        ///  The audio format.
        /// </summary>
        private SpeechAudioFormatInfo _recognitionAudioFormat;

        /// <summary>
        /// Recognized audio.
        /// </summary>
        private byte[] _recognitionAudioData;

        /// <summary>
        /// Initializes a new instance of the RecognizedAudio class.
        /// </summary>
        /// <param name="rawAudioData">Recognized audio.</param>
        /// <param name="audioFormat">Format of the audio capture.</param>
        /// <param name="startTime">Start time of the audio</param>
        /// <param name="audioPosition">Audio position of the recognized phrase with respect to the start of the audio stream capturing the recognition.</param>
        /// <param name="audioDuration">Duration of the captured audio.</param>
        internal RecognizedAudio(byte[] rawAudioData, SpeechAudioFormatInfo audioFormat, DateTime startTime, TimeSpan audioPosition, TimeSpan audioDuration)
        {
            // The array reference is stored as given, without a copy, so later changes by the
            // caller show up here.
            this._recognitionAudioFormat = audioFormat;
            this._recognitionAudioStartTime = startTime;
            this._recognitionAudioOffset = audioPosition;
            this._recognizedAudioLength = audioDuration;
            this._recognitionAudioData = rawAudioData;
        }

        /// <summary>
        /// Gets the format of the recognized audio.
        /// </summary>
        public SpeechAudioFormatInfo Format
        {
            get
            {
                return this._recognitionAudioFormat;
            }
        }

        /// <summary>
        /// Gets the date and time that the audio began, adjusted for local time.
        /// </summary>
        public DateTime StartTime
        {
            get
            {
                return this._recognitionAudioStartTime;
            }
        }

        /// <summary>
        /// Gets the audio position of the recognized phrase with respect to the start of the audio stream capturing the recognition.
        /// </summary>
        public TimeSpan AudioPosition
        {
            get
            {
                return this._recognitionAudioOffset;
            }
        }

        /// <summary>
        /// Gets the duration of the recognized audio.
        /// </summary>
        public TimeSpan Duration
        {
            get
            {
                return this._recognizedAudioLength;
            }
        }

        /// <summary>
        /// Writes the recognition audio data to the specified stream as wave-formatted audio.
        /// </summary>
        /// <param name="outputStream">The output stream to receive the audio.</param>
        public void WriteToWaveStream(Stream outputStream)
        {
            // CreateWaveStream puts a header built from the stored format in front of the bytes.
            using (StreamMarshaler audioStream = StreamMarshaler.CreateWaveStream(this._recognitionAudioData, this._recognitionAudioFormat))
            {
                audioStream.WriteToStream(outputStream);
            }
        }

        /// <summary>
        /// Writes the recognition audio data to the specified stream with the original audio format.
        /// </summary>
        /// <param name="outputStream">The output stream to receive the audio.</param>
        public void WriteToAudioStream(Stream outputStream)
        {
            // Only the bare bytes are written, so whoever reads them must get the format
            // elsewhere.
            using (StreamMarshaler audioStream = new StreamMarshaler(this._recognitionAudioData))
            {
                audioStream.WriteToStream(outputStream);
            }
        }

        /// <summary>
        /// Returns a portion of the recognized audio.
        /// </summary>
        /// <param name="audioPosition">The position of the audio.</param>
        /// <param name="duration">The duration of the audio portion.</param>
        /// <returns>Recognized audio.</returns>
        public RecognizedAudio GetRange(TimeSpan audioPosition, TimeSpan duration)
        {
            // Byte offset of the slice: ticks times bytes per second, then divided by ticks per
            // second. Multiplying first keeps the fraction until the final division, which
            // truncates. Example: 1.5 s at 32000 bytes/s is 15000000 * 32000 / 10000000 = 48000.
            long positionIndex = audioPosition.Ticks * this.Format.AverageBytesPerSecond / TimeSpan.TicksPerSecond;
            // Computed the same way, this is a count of bytes, not samples, and is narrowed to int
            // for the array length. Example: 0.25 s at 32000 bytes/s gives 8000.
            int numberOfSamples = (int)(duration.Ticks * this.Format.AverageBytesPerSecond / TimeSpan.TicksPerSecond);
            byte[] recognitionAudioData = new byte[numberOfSamples];
            // Array.Copy throws if the offset plus the length runs past the end of the buffer, so
            // the range must lie inside the captured audio.
            Array.Copy(this._recognitionAudioData, positionIndex, recognitionAudioData, 0, numberOfSamples);

            // The slice's start time is the original start plus this audio's offset plus the
            // requested position. Its position is zero because it stands as its own stream, and
            // its duration is the requested one rather than one recomputed from the byte count.
            return new RecognizedAudio(recognitionAudioData, this.Format, this._recognitionAudioStartTime.Add(this._recognitionAudioOffset + audioPosition), TimeSpan.Zero, duration);
        }

        /// <summary>
        /// Used to read all the audio of a certain audiostream into a AUDIO_BUFFER for further use in api.
        /// </summary>
        /// <param name="streamMarshaler">Stream from which to copy</param>
        private void LoadFromStream(StreamMarshaler streamMarshaler)
        {
            // The buffer is sized to the stream's full length before being filled, and it replaces
            // any data held before.
            this._recognitionAudioData = new byte[streamMarshaler.Length];
            streamMarshaler.ReadFromStream(this._recognitionAudioData);
        }

        /// <summary>
        /// Returns the recognized audio without its metadata.
        /// </summary>
        /// <returns>
        /// A RecognizedAudio object holding the audio data with the same properties.
        /// </returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
        internal RecognizedAudio RemoveMetaData()
        {
            // Only PCM, A-law and μ-law audio is rebuilt. Every other encoding returns this same
            // instance.
            switch (this._recognitionAudioFormat.EncodingFormat)
            {
                case EncodingFormat.Pcm:
                case EncodingFormat.ALaw:
                case EncodingFormat.ULaw:
                    // Get wav format info
                    StreamMarshaler waveStream = StreamMarshaler.CreateWaveStream(this._recognitionAudioData, this._recognitionAudioFormat);
                    using (waveStream)
                    {
                        // GetAudioSamples hands back the existing array, so the new object shares
                        // its buffer with this one.
                        return new RecognizedAudio(
                            this.GetAudioSamples(
                                this._recognitionAudioFormat.BlockAlign,
                                this._recognitionAudioFormat.BitsPerSample,
                                this._recognitionAudioFormat.AverageBytesPerSecond),
                            this._recognitionAudioFormat,
                            this._recognitionAudioStartTime,
                            this._recognitionAudioOffset,
                            this._recognizedAudioLength);
                    }

                default:
                    // Same format or unknown format
                    return this;
            }
        }

        /// <summary>
        /// Used to copy part of recognized audio buffer into AUDIO_STREAM
        /// </summary>
        /// <param name="blockAlign">The block alignment of the audio, in bytes.</param>
        /// <param name="bitsPerSample">The number of bits per sample.</param>
        /// <param name="averageBytesPerSecond">Byte count per second of the audio stream.</param>
        /// <returns>A length-delineated set of bytes representing the audio samples.</returns>
        private byte[] GetAudioSamples(ushort blockAlign, int bitsPerSample, int averageBytesPerSecond)
        {
            // Return data as is
            // Incase there is a format mismatch data will be converted using input adaptation
            return this._recognitionAudioData;
        }
    }
}
