using CSCore.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace CSCore.MediaFoundation
{
    /// <summary>
    /// Encodes <see cref="T:CSCore.IWaveSource"/>s to different formats like mp3, ... .
    /// </summary>
    public class MediaFoundationEncoder : IDisposable, IWriteable
    {
        private bool _disposed;
        private long _encodedDuration;
        private MFSinkWriter _sinkWriter;
        private int _streamIndex;
        private int _bufferLength = 0;
        private ComStream _targetStream;
        private MFMediaType _outputMediaType;
        private MFByteStream _byteStreamWrapper;

        /// <summary>
        /// Initializes a new instance without a target stream.
        /// </summary>
        internal MediaFoundationEncoder()
        {
        }

        /// <summary>
        /// Initializes a new instance which writes to the given stream.
        /// </summary>
        /// <param name="stream">Stream to which to write to.</param>
        /// <param name="inputMediaType">The input <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.</param>
        /// <param name="targetMediaType">The target <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.</param>
        /// <param name="containerType">The container type.</param>
        public MediaFoundationEncoder(Stream stream, MFMediaType inputMediaType, MFMediaType targetMediaType, Guid containerType)
        {
            SetTargetStream(stream, inputMediaType, targetMediaType, containerType);
        }

        /// <summary>
        /// Gets the encoded duration. <br/> Be aware that the encoded duration might differ from the actual duration written to the destination file.
        /// </summary>
        public TimeSpan EncodedDuration
        {
            // _encodedDuration is already in 100-nanosecond ticks, so no conversion is needed.
            get { return TimeSpan.FromTicks(_encodedDuration); }
        }

        /// <summary>
        /// Gets the stream, which was passed in via the constructor.
        /// </summary>
        public Stream TargetBaseStream
        {
            get
            {
                // Null until SetTargetStream has run, as with the internal constructor.
                if (_targetStream != null)
                    return _targetStream.BaseStream;
                return null;
            }
        }

        /// <summary>
        /// Gets the final <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.
        /// </summary>
        public MFMediaType OutputMediaType
        {
            get { return _outputMediaType; }
        }

        /// <summary>
        /// Gets/sets the <see cref="T:CSCore.MediaFoundation.MFSinkWriter"/> of the <see cref="T:CSCore.MediaFoundation.MediaFoundationEncoder"/>.
        /// </summary>
        protected MFSinkWriter SinkWriter
        {
            get { return _sinkWriter; }
            set
            {
                _sinkWriter = value;
            }
        }

        /// <summary>
        /// Gets/sets the target <see cref="T:CSCore.MediaFoundation.MFByteStream"/>.
        /// </summary>
        protected MFByteStream TargetStream
        {
            get { return _byteStreamWrapper; }
            set
            {
                _byteStreamWrapper = value;
            }
        }

        /// <summary>
        /// Releases all resources.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Writes from a given buffer.
        /// </summary>
        /// <param name="buffer">Buffer from which to grab.</param>
        /// <param name="offset">Offset to write to.</param>
        /// <param name="count">Number of bytes to grab from the buffer.</param>
        public void Write(byte[] buffer, int offset, int count)
        {
            int num = count;
            while (num > 0)
            {
                // Each chunk is at most the input's bytes per second, so every sample written
                // covers at most one second of audio.
                int num2 = Math.Min(num, _bufferLength);
                // The running total doubles as the next sample's timestamp, so samples are laid
                // end to end in the order Write is called. That total is never reset, including
                // when SetTargetStream is called again.
                _encodedDuration += WriteSample(buffer, _streamIndex, offset, num2, _encodedDuration, _bufferLength);
                offset += num2;
                num -= num2;
            }
        }

        /// <summary>
        /// Writes a part of a buffer as one sample to the sink writer.
        /// </summary>
        /// <param name="buffer">Audio data as raw byte array.</param>
        /// <param name="streamIndex">The stream index to write to.</param>
        /// <param name="offset">Offset of the first byte to write.</param>
        /// <param name="count">Number of bytes to write.</param>
        /// <param name="timestamp">Time stamp.</param>
        /// <param name="bytesPerSecond">Bytes per second of the input.</param>
        /// <returns>Returns the sample duration.</returns>
        private long WriteSample(byte[] buffer, int streamIndex, int offset, int count, long timestamp, int bytesPerSecond)
        {
            long duration = GetDuration(count, bytesPerSecond);

            MFMediaBuffer mediaBuffer = new MFMediaBuffer(count);
            // Length is set before locking so the locked region holds count bytes. CurrentLength
            // is set only after the copy, so it marks which bytes are valid.
            mediaBuffer.Length = count;
            IntPtr data = mediaBuffer.Lock();
            Marshal.Copy(buffer, offset, data, count);
            mediaBuffer.Unlock();
            mediaBuffer.CurrentLength = count;

            MFSample sample = MFSample.Create();
            sample.AddBuffer(mediaBuffer);
            // The sample keeps its own reference to the buffer, so this only releases the local
            // one.
            mediaBuffer.Dispose();

            sample.TimeStamp = timestamp;
            sample.SampleDuration = duration;

            _sinkWriter.WriteSample(streamIndex, sample);
            sample.Dispose();
            return duration;
        }

        /// <summary>
        /// Gets the duration of a number of bytes in 100-nanosecond units.
        /// </summary>
        private static long GetDuration(int count, int bytesPerSecond)
        {
            // Durations are in 100-nanosecond units, so one second is 10,000,000. The cast to long
            // comes before the multiply because even 215 bytes times 10,000,000 overflows an int.
            // The division truncates: 1000 bytes at 176400 bytes per second gives 56689 rather
            // than 56689.3. The shortfall adds up over many samples, which is one reason
            // EncodedDuration can drift from the real length.
            return (long)count * 10000000L / bytesPerSecond;
        }

        /// <summary>
        /// Sets the base target stream.
        /// </summary>
        /// <param name="stream">Stream to which to write to.</param>
        /// <param name="inputMediaType">The input <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.</param>
        /// <param name="targetMediaType">The target <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.</param>
        /// <param name="containerType">The container type.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="stream"/> is <c>null</c>.</exception>
        protected void SetTargetStream(Stream stream, MFMediaType inputMediaType, MFMediaType targetMediaType, Guid containerType)
        {
            if (stream == null) throw new ArgumentNullException("stream");

            if (_targetStream != null)
                _targetStream.Dispose();
            // This builds a chain of wrappers: the .NET stream, a COM stream over it, a Media
            // Foundation byte stream over that, and the sink writer on top.
            _targetStream = new ComStream(stream);

            if (_byteStreamWrapper != null)
                _byteStreamWrapper.Dispose();
            _byteStreamWrapper = MFExtern.MFCreateMFByteStreamOnStream(_targetStream);

            if (_sinkWriter != null)
            {
                _sinkWriter.SinkWriterNotifyEndOfSegment(0);
                _sinkWriter.Dispose();
            }
            using (MFAttributes attr = MFExtern.MFCreateAttributes(1))
            {
                attr.Set(MFAttributesClsid.MF_TRANSCODE_CONTAINERTYPE, containerType);
                // With no URL, the container cannot be inferred from a file extension. It comes
                // only from the MF_TRANSCODE_CONTAINERTYPE attribute set above.
                _sinkWriter = MFExtern.MFCreateSinkWriterFromURL(null, _byteStreamWrapper, attr);
                // The stream is added with the compressed target type, then given the uncompressed
                // input type. The sink writer encodes between the two.
                _streamIndex = _sinkWriter.AddStream(targetMediaType);

                _sinkWriter.SetInputMediaType(_streamIndex, inputMediaType, null);
                // BeginWriting must follow all stream and input-type setup. After it, no more
                // streams can be added.
                _sinkWriter.BeginWriting();
            }

            // Write splits its input into chunks of this size, and WriteSample divides by it to
            // get durations. It must stay equal to the input type's bytes per second for
            // timestamps to be correct.
            _bufferLength = inputMediaType.AverageBytesPerSecond;
            _outputMediaType = targetMediaType;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:CSCore.MediaFoundation.MediaFoundationEncoder"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // Wrappers are released from the outermost in, the reverse of the order
                    // SetTargetStream creates them. Dispose(false) releases nothing.
                    if (_sinkWriter != null)
                    {
                        _sinkWriter.FinalizeWriting();
                        _sinkWriter.Dispose();
                    }
                    if (_byteStreamWrapper != null)
                        _byteStreamWrapper.Dispose();
                    if (_targetStream != null)
                        _targetStream.Dispose();
                }
                _disposed = true;
            }
        }

        /// <summary>
        /// Encodes the whole <see cref="T:CSCore.IWaveSource"/> via a given <see cref="T:CSCore.MediaFoundation.MediaFoundationEncoder"/>.
        /// </summary>
        /// <param name="encoder"><see cref="T:CSCore.MediaFoundation.MediaFoundationEncoder"/> to use.</param>
        /// <param name="source">Source which will be encoded.</param>
        public static void EncodeWholeSource(MediaFoundationEncoder encoder, IWaveSource source)
        {
            // A one-second read buffer matches the chunk size Write uses, so each read normally
            // becomes a single sample.
            byte[] sourceBuffer = new byte[source.WaveFormat.BytesPerSecond];
            // The encoder passed in is always disposed when this returns or throws, so it cannot
            // be reused afterwards.
            using (encoder)
            {
                int count;
                while ((count = source.Read(sourceBuffer, 0, sourceBuffer.Length)) > 0)
                {
                    encoder.Write(sourceBuffer, 0, count);
                }
            }
        }

        /// <summary>
        /// Creates a new encoder which writes mp3 to a file.
        /// </summary>
        public static MediaFoundationEncoder CreateMP3Encoder(WaveFormat sourceFormat, string targetFilename, int bitRate = 192000)
        {
            // FileMode.Create overwrites any existing file at this path.
            return new MediaFoundationEncoder(new FileStream(targetFilename, FileMode.Create, FileAccess.Write), MediaFoundationCore.MediaTypeFromWaveFormat(sourceFormat), FindBestMediaType(AudioSubTypes.MpeglayerIiiS, sourceFormat.SampleRate, sourceFormat.Channels, bitRate), ContainerTypes.MFTranscodeContainertypeMp3);
        }

        /// <summary>
        /// Creates a new encoder which writes mp3 to a stream.
        /// </summary>
        public static MediaFoundationEncoder CreateMP3Encoder(WaveFormat sourceFormat, Stream targetStream, int bitRate = 192000)
        {
            return new MediaFoundationEncoder(targetStream, MediaFoundationCore.MediaTypeFromWaveFormat(sourceFormat), FindBestMediaType(AudioSubTypes.MpeglayerIiiS, sourceFormat.SampleRate, sourceFormat.Channels, bitRate), ContainerTypes.MFTranscodeContainertypeMp3);
        }

        /// <summary>
        /// Creates a new encoder which writes wma to a file.
        /// </summary>
        public static MediaFoundationEncoder CreateWMAEncoder(WaveFormat sourceFormat, string targetFilename, int bitRate = 192000)
        {
            return new MediaFoundationEncoder(new FileStream(targetFilename, FileMode.Create, FileAccess.Write), MediaFoundationCore.MediaTypeFromWaveFormat(sourceFormat), FindBestMediaType(AudioSubTypes.WMAudioV8, sourceFormat.SampleRate, sourceFormat.Channels, bitRate), ContainerTypes.MFTranscodeContainertypeAsf);
        }

        /// <summary>
        /// Creates a new encoder which writes wma to a stream.
        /// </summary>
        public static MediaFoundationEncoder CreateWMAEncoder(WaveFormat sourceFormat, Stream targetStream, int bitRate = 192000)
        {
            return new MediaFoundationEncoder(targetStream, MediaFoundationCore.MediaTypeFromWaveFormat(sourceFormat), FindBestMediaType(AudioSubTypes.WMAudioV8, sourceFormat.SampleRate, sourceFormat.Channels, bitRate), ContainerTypes.MFTranscodeContainertypeAsf);
        }

        /// <summary>
        /// Creates a new encoder which writes aac to a file.
        /// </summary>
        public static MediaFoundationEncoder CreateAACEncoder(WaveFormat sourceFormat, string targetFilename, int bitRate = 192000)
        {
            return new MediaFoundationEncoder(new FileStream(targetFilename, FileMode.Create, FileAccess.Write), MediaFoundationCore.MediaTypeFromWaveFormat(sourceFormat), FindBestMediaType(AudioSubTypes.MpegAac, sourceFormat.SampleRate, sourceFormat.Channels, bitRate), ContainerTypes.MFTranscodeContainertypeMpeg4);
        }

        /// <summary>
        /// Creates a new encoder which writes aac to a stream.
        /// </summary>
        public static MediaFoundationEncoder CreateAACEncoder(WaveFormat sourceFormat, Stream targetStream, int bitRate = 192000)
        {
            return new MediaFoundationEncoder(targetStream, MediaFoundationCore.MediaTypeFromWaveFormat(sourceFormat), FindBestMediaType(AudioSubTypes.MpegAac, sourceFormat.SampleRate, sourceFormat.Channels, bitRate), ContainerTypes.MFTranscodeContainertypeMpeg4);
        }

        /// <summary>
        /// Queries for a the closest <see cref="T:CSCore.MediaFoundation.MediaFoundationEncoder"/>-supported <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.
        /// </summary>
        /// <param name="audioSubType">The audio sub type of the target <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.</param>
        /// <param name="sampleRate">The sample rate to use.</param>
        /// <param name="channels">The channels to use.</param>
        /// <param name="bitRate">The bit rate to use.</param>
        /// <returns>A valid <see cref="T:CSCore.MediaFoundation.MFMediaType"/>.</returns>
        protected static MFMediaType FindBestMediaType(Guid audioSubType, int sampleRate, int channels, int bitRate)
        {
            MFMediaType[] mediaTypes = MediaFoundationEncoder.GetEncoderMediaTypes(audioSubType);
            // With no available types, null is returned and nothing is built.
            if (mediaTypes == null || mediaTypes.Length == 0)
                return null;

            // Only types with exactly the requested sample rate and channel count qualify. Among
            // those, the one whose bytes per second is closest to the requested bit rate wins. For
            // example, 192000 bits per second is compared as 24000 bytes per second.
            MFMediaType result = mediaTypes
                .Where(x => x.SampleRate == sampleRate && x.Channels == channels)
                .Select(x => new
                {
                    mediaType = x,
                    order = Math.Abs(x.AverageBytesPerSecond - bitRate / 8)
                })
                .OrderBy(x => x.order)
                .Select(x => x.mediaType)
                .FirstOrDefault();

            // When no type matches, a type is built by hand from the requested values. A 16-bit
            // sample size is assumed.
            if (result == null)
            {
                result = MediaFoundationCore.CreateMediaType();
                result.MajorType = AudioSubTypes.Audio;
                result.SubType = audioSubType;
                result.SampleRate = sampleRate;
                result.Channels = channels;
                result.BitsPerSample = 16;
                result.AverageBytesPerSecond = bitRate / 8;
            }

            //clear not used media types to release their resources
            foreach (MFMediaType t in mediaTypes)
                if (t != result)
                    t.Dispose();
            return result;
        }

        /// <summary>
        /// Gets all <see cref="T:CSCore.MediaFoundation.MFMediaType"/>s from the <see cref="T:CSCore.MediaFoundation.MediaFoundationEncoder"/> which are supported for a specific audio sub type.
        /// </summary>
        /// <param name="audioSubType">The audio sub type.</param>
        /// <returns>A list of <see cref="T:CSCore.MediaFoundation.MFMediaType"/>s.</returns>
        public static MFMediaType[] GetEncoderMediaTypes(Guid audioSubType)
        {
            List<MFMediaType> mediaTypes = new List<MFMediaType>();
            using (MFCollection collection = MediaFoundationCore.CreateCollection())
            {
                // Hardware, asynchronous and local transforms are all included, so the candidate
                // list can vary by machine.
                int result = MFExtern.MFTranscodeGetAudioOutputAvailableTypes(audioSubType, MFTEnumFlagExtension.Hardware | MFTEnumFlagExtension.Asyncmft | MFTEnumFlagExtension.Sortandfilter | MFTEnumFlagExtension.Localmft | MFTEnumFlagExtension.Transcode, null, collection);
                // A negative HRESULT yields an empty array instead of an exception, so callers
                // must handle zero types.
                if (result < 0)
                    return mediaTypes.ToArray();
                else
                    mediaTypes.AddRange(collection.ElementsAs<MFMediaType>());
            }
            return mediaTypes.ToArray();
        }
    }
}
