/*
 * Pulls raw input from a derived class, pushes it through a media object and returns the converted
 * bytes to callers of Read. A derived class supplies the formats, the media object and the input
 * bytes, and must call Initialize before reading. Initialize builds the media object, the input
 * and output buffers, and the ratio of input bytes to output bytes. Read first drains output left
 * over from the previous processing step, which is tracked by a pending byte count and an offset.
 * Only then does it request more input, scaled by that ratio. ResetOverflowBuffer flushes the
 * media object and drops that leftover output.
 */
using System;
using System.Runtime.CompilerServices;

namespace CSCore.DMO
{
    public abstract class DmoStream : IWaveSource, IReadableAudioSource<byte>, IAudioSource, IDisposable
    {
        protected readonly int InputIndex;
        protected readonly int OutputIndex;
        /// <summary>
        /// True while the output buffer still holds bytes not yet copied to a caller; _outputOffset
        /// and _pendingBytes locate them.
        /// </summary>
        private bool _hasPendingOutput;
        private byte[] _inputData;
        private MediaBuffer _inputDataBuffer;
        private WaveFormat _waveFormat;
        private bool _disposed;
        private MediaObject _mediaObject;
        private DmoOutputDataBuffer _outputDataBuffer;
        private int _outputOffset;
        private int _pendingBytes;
        private WaveFormat _mediaOutputFormat;
        /// <summary>
        /// Input bytes per output byte, set by Initialize from the format the media object reports.
        /// </summary>
        private double _ratio;

        public abstract long Position { get; set; }

        public abstract long Length { get; }

        public abstract bool CanSeek { get; }

        protected abstract int GetInputData(ref byte[] inputDataBuffer, int requested);

        protected abstract MediaObject CreateMediaObject(WaveFormat inputFormat, WaveFormat outputFormat);

        protected abstract WaveFormat GetInputFormat();

        protected abstract WaveFormat GetOutputFormat();


        public WaveFormat InputFormat
        {
            get
            {
                return GetInputFormat();
            }
        }

        /// <summary>
        /// Synchronized because concurrent reads would share the pending-output state.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual int Read(byte[] buffer, int offset, int count)
        {
            // With no output stream selected, nothing is produced.
            if (OutputIndex < 0)
                return 0;

            var blockAlign = WaveFormat.BlockAlign;
            // Callers must ask for whole output frames.
            if (count % blockAlign != 0)
                throw new ArgumentException("Buffer size has to be a multiple of the WaveFormat.BlockAlign", "count");

            int read = 0;
            while (read < count)
            {
                //Read generated Output data...
                if (_hasPendingOutput)
                {
                    // Copies as much leftover output as fits, starting at _outputOffset, so one
                    // large processed block can be spread over several Read calls.
                    var bytesToCopy = Math.Min(count - read, _pendingBytes);
                    _outputDataBuffer.Buffer.Read(buffer, offset + read, bytesToCopy, _outputOffset);
                    read += bytesToCopy;
                    _outputOffset += bytesToCopy;
                    _pendingBytes -= bytesToCopy;
                    if (_pendingBytes == 0)
                        _hasPendingOutput = false;
                    continue;
                }

                //Read - Write Input Data...
                var inputBlockAlign = InputFormat.BlockAlign;
                // Scales the remaining output bytes to input bytes. With 176400 input and 88200
                // output bytes per second the ratio is 2, so 4096 remaining bytes ask for 8192
                // input bytes, capped at the input buffer's one-second size and rounded down to
                // whole input frames.
                var requested = (int)Math.Ceiling((count - read) * _ratio);
                requested = Math.Min(requested, _inputDataBuffer.MaxLength);
                requested -= requested % inputBlockAlign;
                // Keeps at least one input frame so a small remainder still makes progress.
                if (requested <= 0)
                    requested = inputBlockAlign;

                // The input array only grows, so its length can exceed requested.
                if (_inputData == null || _inputData.Length < requested)
                    Array.Resize(ref _inputData, requested);

                var inputRead = GetInputData(ref _inputData, requested);
                // End of input ends the loop with what was read so far, which can be less than
                // count.
                if (inputRead == 0) //No more Data
                {
                    break;
                }
                else if (inputRead < 0)
                {
                    throw new InvalidOperationException("GetInputData method returned an invalid value.");
                }

                _inputDataBuffer.Write(_inputData, 0, inputRead);
                // Length tells the media object how many bytes to consume.
                _inputDataBuffer.Length = inputRead;
                _mediaObject.ProcessInput(InputIndex, _inputDataBuffer);

                // Emptied before processing so that afterwards Length counts only the newly
                // produced bytes.
                _outputDataBuffer.Buffer.Length = 0;
                _mediaObject.ProcessOutput(OutputIndex, _outputDataBuffer);

                _pendingBytes = _outputDataBuffer.Buffer.Length;
                _outputOffset = 0;
                _hasPendingOutput = _pendingBytes > 0;
            }

            return read;
        }

        public void Dispose()
        {
            Dispose(disposing: true);
        }

        /// <summary>
        /// Output format when an output stream is used, otherwise the input format; it is cached
        /// after the first access.
        /// </summary>
        public WaveFormat WaveFormat
        {
            get
            {
                if (_waveFormat == null)
                {
                    if (OutputIndex >= 0)
                    {
                        _waveFormat = GetOutputFormat();
                    }
                    else
                    {
                        _waveFormat = GetInputFormat();
                    }
                }
                return _waveFormat;
            }
        }


        /// <summary>
        /// Must run before Read; it throws if a needed format is null.
        /// </summary>
        protected void Initialize()
        {
            if (InputFormat == null)
                throw new InvalidOperationException("InputFormat is set to null.");

            if (OutputIndex >= 0 && WaveFormat == null)
                throw new InvalidOperationException("OutputFormat is set to null.");

            _mediaObject = CreateMediaObject(InputFormat, WaveFormat);
            // The ratio and the output buffer use the type the media object reports, which can
            // differ from WaveFormat.
            _mediaOutputFormat = _mediaObject.GetOutputCurrentType(OutputIndex);
            _ratio = InputFormat.BytesPerSecond / (double)_mediaOutputFormat.BytesPerSecond;
            _inputDataBuffer = new MediaBuffer(InputFormat.BytesPerSecond);
            // Each buffer holds one second of data in its own format.
            _outputDataBuffer = new DmoOutputDataBuffer(_mediaOutputFormat.BytesPerSecond);
            _hasPendingOutput = false;
            _outputOffset = 0;
            _pendingBytes = 0;
        }

        /// <summary>
        /// Scales a byte position by the output-to-input rate and truncates. With 88200 output and
        /// 176400 input bytes per second, 1000 becomes 500.
        /// </summary>
        protected virtual long InputToOutput(long position)
        {
            return (long)(position * ((WaveFormat.BytesPerSecond / (double)InputFormat.BytesPerSecond)));
        }

        protected virtual long OutputToInput(long position)
        {
            return (long)(position * ((InputFormat.BytesPerSecond / (double)WaveFormat.BytesPerSecond)));
        }

        /// <summary>
        /// Discards output that was produced but not yet returned, so the next Read starts from
        /// fresh input.
        /// </summary>
        protected void ResetOverflowBuffer()
        {
            _mediaObject.Flush();
            _hasPendingOutput = false;
            _outputOffset = 0;
            _pendingBytes = 0;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                SafeDispose(ref _inputDataBuffer);
                SafeDispose(ref _mediaObject);
                SafeDispose(ref _outputDataBuffer);
            }
        }

        /// <summary>
        /// Sets the field to null after disposing, so a second Dispose does nothing.
        /// </summary>
        private void SafeDispose<T>(ref T obj)
        where T : class, IDisposable
        {
            if (obj != null)
            {
                obj.Dispose();
                obj = null;
            }
        }

    }
}
