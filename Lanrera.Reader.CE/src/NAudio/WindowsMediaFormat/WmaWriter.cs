/*
 * Encodes PCM or IEEE float audio through a Windows Media format writer and copies the encoded
 * output into a caller-supplied stream. The constructor creates the writer and then applies the
 * profile, the input format, this object as output sink and the metadata before it starts writing.
 * Write wraps each block of samples in a buffer stamped with a time derived from the running frame
 * count. The writer then calls back into the sink members, and OnDataUnit appends each delivered
 * unit to the stream. Dispose ends writing once and leaves the stream itself open.
 */
using NAudio.Wave;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace NAudio.WindowsMediaFormat
{
    public class WmaWriter : IWMWriterSink, IDisposable
    {
        /// <summary>
        /// Set to null by Dispose, so Write must only be called before Dispose.
        /// </summary>
        protected IWMWriter m_Writer = null;
        private IWMProfile pProfile = null;
        /// <summary>
        /// Lets Dispose call EndWriting on its first call only.
        /// </summary>
        private bool closed = false;
        /// <summary>
        /// Count of sample frames already handed to the writer; each sample's timestamp comes from
        /// it.
        /// </summary>
        private long _position;
        /// <summary>
        /// Holds the length reported by the most recent buffer in Write.
        /// </summary>
        private uint _optimalBufferSize;
        private ulong _maxFileSize;
        private Stream outputStream;
        /// <summary>
        /// Write needs it for the encoding check, BlockAlign and SampleRate.
        /// </summary>
        private WaveFormat inputFormat;
        /// <summary>
        /// Uses the profile object carried by the codec format.
        /// </summary>
        public WmaWriter(Stream output, WaveFormat inputFormat, CodecFormat codecFormat) : this(output, inputFormat, codecFormat.ProfileObject)
        {
        }
        /// <summary>
        /// Starts writing with no metadata attributes.
        /// </summary>
        public WmaWriter(Stream output, WaveFormat format, IWMProfile profile) : this(output, format, profile, new WM_Attr[0])
        {
        }
        /// <summary>
        /// The profile is set before the input properties, and the sink and the metadata
        /// attributes before BeginWriting, which writes the header.
        /// </summary>
        public WmaWriter(Stream output, WaveFormat format, IWMProfile profile, WM_Attr[] MetadataAttributes)
        {
            try
            {
                outputStream = output;
                WMUtils.WMCreateWriter(IntPtr.Zero, out m_Writer);
                m_Writer.SetProfile(profile);
                inputFormat = format;
                WM_MEDIA_TYPE pType;
                WMUtils.ConvertWaveFormatExToWMMediaType(format, out pType);
                // Input 0 is the only input configured, and Write sends every sample to it.
                m_Writer.SetInputProps(0, pType);
                uint count = 0;
                m_Writer.GetMinBufferSize(out count);
                // Registers this object as the sink, so header and data come back through the
                // IWMWriterSink members.
                m_Writer.SetOutputProps(0, this);
                // The cast throws if the writer does not expose this header interface.
                IWMHeaderInfo2 writer = (IWMHeaderInfo2)this.m_Writer;
                foreach (WM_Attr attribute in MetadataAttributes)
                {
                    // A foreach variable cannot be passed by ref, so the value is copied to a
                    // local first.
                    WM_Attr attr = attribute;
                    writer.SetAttribute(0, attr.Type.ToString(), attr.Name, ref attr.Value, 0);
                }
                // BeginWriting returns a status code rather than throwing: zero is success, three
                // codes get their own messages, and any other nonzero code is reported by number.
                int hr = m_Writer.BeginWriting();
                if (hr == -1072875850)
                {
                    throw new Exception("Cannot obtain the minimum amount of time a writer must wait before locking");
                }
                else if (hr == -1072875851)
                {
                    throw new Exception("Cannot set a profile on a writer that has already begun writing");
                }
                else if (hr == -1072875818)
                {
                    throw new Exception("WM_E_SYSTEM_CLOCK_BROKEN");
                }
                else if (hr != 0)
                {
                    throw new Exception("Error " + hr + " occurred when attempting to begin writing.");
                }
            }
            catch (Exception e)
            {
                // Every failure, including those thrown above, reaches callers wrapped, with the
                // cause as the inner exception.
                throw new Exception("Cannot create WmaWriter object.", e);
            }

        }

        #region IWMWriterSink Members

        /// <summary>
        /// Header buffers are ignored; only data units reach the output stream.
        /// </summary>
        public void OnHeader([In, MarshalAs(UnmanagedType.Interface)] INSSBuffer pHeader)
        {
        }

        public void IsRealTime([MarshalAs(UnmanagedType.Bool)] out bool pfRealTime)
        {
            pfRealTime = true;
        }

        public void AllocateDataUnit([In] uint cbDataUnit, [MarshalAs(UnmanagedType.Interface)] out INSSBuffer ppDataUnit)
        {
            // Each requested unit gets a new managed array of exactly the size asked for.
            byte[] bdata = new byte[cbDataUnit];
            ppDataUnit = new NSSBuffer(bdata);
        }

        public void OnDataUnit([In, MarshalAs(UnmanagedType.Interface)] INSSBuffer pDataUnit)
        {
            byte[] data;
            uint length;
            // Only the first length bytes of the unit are written, not the whole array.
            pDataUnit.Get(out length, out data);
            outputStream.Write(data, 0, (int)length);
        }

        public void OnEndWriting()
        {
        }

        #endregion

        public void Dispose()
        {
            if (!closed)
            {
                m_Writer.EndWriting();

                if (pProfile != null)
                {
                    pProfile = null;
                }
                m_Writer = null;
            }
            closed = true;
        }

        #region WaveFileWriter Methods

        /// <summary>
        /// The buffer length Write uses is read per call instead.
        /// </summary>
        public int GetOptimalBufferSize()
        {
            return 0;
        }

        /// <summary>
        /// The caller's buffer is sent as it is, in little endian order.
        /// </summary>
        public void Write(byte[] buffer, int index, int count)
        {
            IntPtr ptrB, ptrL;

            INSSBuffer pINSSBuffer = null;
            pINSSBuffer = NSSBuffer.Create((uint)count);
            GCHandle pin = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            

            try
            {
                // PCM and float samples are already in the little endian order the encoder expects.
                if (inputFormat.Encoding != WaveFormatEncoding.Pcm && inputFormat.Encoding != WaveFormatEncoding.IeeeFloat)
                {
                    throw new Exception("Unsuported input format.");
                }

                pINSSBuffer.GetLength(out _optimalBufferSize);

                // When the buffer is shorter than count, only its length is sent and _position
                // advances by the frames left out.
                if (_optimalBufferSize < count)
                {
                    // Example: count 10000 with a buffer length of 8192 gives 1808 bytes, or 452
                    // frames at BlockAlign 4.
                    int increment = count - (int)_optimalBufferSize;
                    _position += increment / inputFormat.BlockAlign;
                    count = (int)_optimalBufferSize;
                    AllocateDataUnit((uint)count, out pINSSBuffer);
                }
                pINSSBuffer.GetBuffer(out ptrB);
                ptrL = ptrB;

                // Copies count bytes starting at index; count was capped to the buffer's length
                // above.
                Marshal.Copy(buffer, index, ptrL, count);

                pINSSBuffer.SetLength((uint)count);

                // Timestamp in 100-nanosecond units: 44100 frames at 44100 Hz gives 441000000000 /
                // 44100 = 10000000, one second.
                m_Writer.WriteSample(0, (ulong)(_position * 10000000) / (ulong)inputFormat.SampleRate, 0, pINSSBuffer);
                // Example: 4096 bytes of 16-bit stereo (BlockAlign 4) adds 1024 frames.
                _position += count / inputFormat.BlockAlign;

            }
            finally
            {
                pin.Free();
            }
            
        }
        #endregion
    }
}
