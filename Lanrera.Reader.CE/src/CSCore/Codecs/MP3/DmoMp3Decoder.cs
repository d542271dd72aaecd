/*
 * Wraps an MP3 source stream for decoding through a DMO-based DmoStream. The constructor reads the
 * MP3 media type from the stream. When seeking is enabled, it also scans the stream for its frame
 * list. The source stream is disposed only when this class opened it from a filename.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using CSCore.Compression;
using CSCore.DMO;
using CSCore.MediaFoundation;

namespace CSCore.Codecs.MP3
{
    [LicenseProvider(typeof (Licensing.LicenseProvider))]
    public partial class DmoMp3Decoder : DmoStream
    {
        private readonly Stream _sourceStream;

        private DmoMP3DecoderObject _mp3DecoderObject;

        private FrameInfoCollection _frameInfos;

        private Mp3Format _mp3Format;
        private long _position;

        private readonly bool _enableSeeking;

        /// <summary>
        /// Set only by the filename constructor. Dispose clears it before disposing the stream, so
        /// the stream is disposed at most once.
        /// </summary>
        private bool _ownsSourceStream;

        public DmoMp3Decoder(string filename)
            : this(File.OpenRead(Guard.CheckNotEmpty("filename", filename)))
        {
            // This constructor opens the file stream itself, so it takes ownership of it; a stream
            // passed in by a caller is left for the caller to close.
            _ownsSourceStream = true;
        }

        /// <summary>
        /// The public stream constructor always enables seeking, so the whole stream is scanned for
        /// frames during construction.
        /// </summary>
        public DmoMp3Decoder(Stream stream)
            : this(stream, true)
        {
        }

        internal DmoMp3Decoder(Stream stream, bool enableSeeking)
        {
            _sourceStream = Guard.CheckNotNull("stream", stream);
            _enableSeeking = enableSeeking;

            _mp3Format = Mp3MediafoundationDecoder.GetMp3MediaType(stream);
            SetSourceStream(stream, false);

            // The frame table is built only when seeking is enabled; otherwise _frameInfos stays
            // null.
            if (_enableSeeking)
                _frameInfos = FrameEnumerator.GetFrames(_sourceStream);
        }

        public override long Position
        {
            get { return 0; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set { }
        }

        public override long Length
        {
            get { return 0L; }
        }

        public override bool CanSeek
        {
            get { return true; }
        }

        private void SetSourceStream(Stream stream, bool leaveOpen)
        {
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            return 0;
        }

        protected override MediaObject CreateMediaObject(WaveFormat inputFormat, WaveFormat outputFormat)
        {
            return null;
        }

        protected override WaveFormat GetInputFormat()
        {
            return null;
        }

        protected override WaveFormat GetOutputFormat()
        {
            return null;
        }

        protected override int GetInputData(ref byte[] inputDataBuffer, int requested)
        {
            return 0;
        }

        private void SetPosition(long newPos)
        {
        }

        private Mp3Frame GetMp3Frame(ref byte[] inputDataBuffer)
        {
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The source stream is released only on an explicit dispose of an owned stream;
            // finalizer-path calls with disposing false leave it alone.
            if (disposing && _ownsSourceStream)
            {
                _ownsSourceStream = false;
                _sourceStream.Dispose();
            }
        }
    }
}
