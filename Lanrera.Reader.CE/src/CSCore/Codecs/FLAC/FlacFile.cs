/*
 * Decodes a FLAC stream into PCM bytes for the IWaveSource interface. The constructor reads all
 * metadata blocks, takes the first as stream info, starts a prescan and builds the wave format.
 * Read then pulls frames through GetNextFrame, either from the prescan list or straight from the
 * stream, decodes each into _frameBuffer and copies slices of it out across calls. _bufferOffset
 * and _bufferLength track what is left of the current frame, and setting Position discards that
 * remainder so the next read fetches a new frame.
 */
using System;
using System.IO;
using System.Linq;

namespace CSCore.Codecs.FLAC
{
	public class FlacFile : IWaveSource, IReadableAudioSource<byte>, IAudioSource, IDisposable
	{
		private readonly Stream _stream;

		private readonly WaveFormat _waveFormat;

		private readonly FlacMetadataStreamInfo _streamInfo;

		private readonly FlacPreScan _scan;

		private readonly object _checksum;

		private byte[] _frameBuffer;

		/// <summary>
		/// Index of the next prescanned frame to return; the Position setter sets it and
		/// GetNextFrame advances it.
		/// </summary>
		private int _frameIndex;

		/// <summary>
		/// Read position inside _frameBuffer; once it reaches _bufferLength, a new frame is
		/// decoded.
		/// </summary>
		private int _bufferOffset;

		private int _bufferLength;

		private FlacFrame _frame;

		private long _checksumOffset;

		private bool _checksumInitialized;

		private System.Collections.ObjectModel.ReadOnlyCollection<FlacMetadata> _metadata;

		public System.Collections.ObjectModel.ReadOnlyCollection<FlacMetadata> Metadata
		{
			get
			{
				return this._metadata;
			}
			protected set
			{
				this._metadata = value;
			}
		}

		public WaveFormat WaveFormat
		{
			get
			{
				return this._waveFormat;
			}
		}

		public bool CanSeek
		{
			get
			{
				return true;
			}
		}

		private FlacFrame GetNextFrame()
		{
			FlacFrame result = null;
			// The prescan result picks the source: a frame list gives indexed access that Position
			// can move, while without one the frames come in stream order.
			if (this._scan.Result == null)
			{
				result = new FlacFrameEnumerator(this._stream, this._streamInfo).GetNextFrame();
				// Without a prescan result each call reads the next frame from the current
				// stream position.
			}
			else
			{
				// Returns null once the index reaches Count, which ends the read loop. An
				// index of -1 is treated as the first frame.
				if (this._frameIndex < this._scan.Result.Count)
				{
					if (this._frameIndex == -1)
					{
						this._frameIndex = 0;
					}
					result = this._scan.Result[this._frameIndex];
					this._frameIndex++;
				}
			}
			return result;
		}

		public FlacFile(string fileName)
			: this(File.OpenRead(fileName))
		{
		}

		public FlacFile(Stream stream)
			: this(stream, FlacPreScanMode.FirstFrame)
		{
		}

		public FlacFile(Stream stream, FlacPreScanMode scanFlag)
			: this(stream, scanFlag, null)
		{
		}

		public FlacFile(Stream stream, FlacPreScanMode scanFlag, Action<FlacPreScanFinishedEventArgs> onscanFinished)
		{
			this._stream = stream;
			this.Metadata = new FlacMetadataEnumerator(stream).GetAllMetadata();
			// The first metadata block is cast to stream info, so a stream whose first block is of
			// another type throws InvalidCastException here.
			this._streamInfo = (FlacMetadataStreamInfo)this.Metadata[0];
			int num = 0;
			// Sums the byte length of every picture block; the total is added to the metadata
			// count and passed as an argument to the prescan.
			foreach (FlacMetadataPicture flacMetadataPicture in from m in this.Metadata
			where m.Type == FlacMetaDataType.PICTURE
			select m)
			{
				num += flacMetadataPicture.PictureData.Length;
			}
			this._scan = new FlacPreScan();
			// Forwards the prescan's Finished event to the optional callback; a null callback is
			// ignored.
			this._scan.Finished += delegate (object s, FlacPreScanFinishedEventArgs e)
			{
				if (onscanFinished != null)
				{
					onscanFinished(e);
				}
			};
			this._scan.Start(stream, this.Metadata.Count + num, true, scanFlag);
			// Needs _streamInfo to be set already, because CreateWaveFormat reads this._streamInfo
			// as well as its argument.
			this._waveFormat = this.CreateWaveFormat(this._streamInfo);
		}

		private WaveFormat CreateWaveFormat(FlacMetadataStreamInfo streamInfo)
		{
			WaveFormat result = null;
			if (streamInfo.BitsPerSample == 8)
			{
				result = new WaveFormat((int)streamInfo.SampleRate, 8, streamInfo.Channels);
			}
			else
			{
				// For depths other than 8, the first frame header's depth is used when it is
				// positive, and otherwise the stream info's depth; a header depth of 0 with stream
				// info 24 gives 24.
				int nBitsPerSample = (streamInfo.Frame.FrameHeader.BitsPerSample > 0) ? streamInfo.Frame.FrameHeader.BitsPerSample : (int)this._streamInfo.BitsPerSample;
				result = new WaveFormat((int)streamInfo.SampleRate, nBitsPerSample, streamInfo.Channels);
			}
			return result;
		}

		public int Read(byte[] buffer, int offset, int count)
		{
			int num = this.ReadDecoded(buffer, ref offset, count);
			int result;
			// A full or empty read ends here. A short read retries for the remaining count, and
			// because ReadDecoded has already advanced offset, the retry writes after the bytes
			// already copied.
			if (num == count || num == 0)
			{
				result = num;
			}
			else
			{
				if (this._stream.Position != this._stream.Length)
				{
					result = num + this.Read(buffer, offset, count - num);
				}
				else
				{
					result = num;
				}
			}
			return result;
		}

		private int ReadDecoded(byte[] buffer, ref int offset, int count)
		{
			int result;
			if (count <= 0 && this._bufferOffset > this._bufferLength && this._frameBuffer != null)
			{
				result = 0;
			}
			else
			{
				int num = 0;
				while (count > 0)
				{
					// A new frame is fetched when the current one is used up or none has been
					// decoded yet; a null frame ends the loop with whatever was copied so far.
					if (this._bufferOffset >= this._bufferLength || this._frameBuffer == null)
					{
						this._frame = this.GetNextFrame();
						if (this._frame == null)
						{
							break;
						}
						byte[] array = null;
						int num2 = -1;
						// Frames whose channel count matches the format are decoded directly. A
						// mismatch goes through the FrameData conversion calls, and any other
						// combination leaves array null.
						if (this._waveFormat.Channels == this._frame.FrameHeader.Channels)
						{
							array = this._frame.Decode(ref num2);
						}
						else
						{
							int channels = this._frame.FrameHeader.Channels;
							int channels2 = this._waveFormat.Channels;
							if (channels != channels2)
							{
								if (channels == 2 && channels2 == 1)
								{
									array = this._frame.FrameData.ConvertToStereo();
								}
								else
								{
									if (channels == 1 && channels2 == 2)
									{
										array = this._frame.FrameData.Convert2DChannelsTo8Channels();
									}
								}
							}
						}
						// A null result, from Decode or from an unhandled channel combination, is
						// raised as a data-layer FlacException.
						if (array == null)
						{
							throw new FlacException("Decoding failed.", FlacLayer.Data);
						}
						this._checksumInitialized &= (this._checksumOffset == this._bufferOffset);
						this._bufferOffset = 0;
						if (this._waveFormat.BitsPerSample == 16)
						{
							this._bufferLength = array.Length;
							this._frameBuffer = array;
							if (!this._checksumInitialized)
							{
								// InitializeChecksum is called only when every byte of the stream
								// info MD5 is zero; the flag is set either way.
								if (!this._streamInfo.MD5.Where(b => FlacFile.IsNonZero(b)).Any<byte>())
								{
									this.InitializeChecksum();
								}
								this._checksumInitialized = true;
							}
						}
						else
						{
							if (this._waveFormat.BitsPerSample == 24)
							{
								// Decoded samples take 4 bytes each. The 24-bit output keeps bytes
								// 1 to 3 of each sample and drops byte 0, so 16 decoded bytes (4
								// samples) become 12.
								this._bufferLength = array.Length / 4 * 3;
								this._frameBuffer = new byte[this._bufferLength];
								if (!this._checksumInitialized)
								{
									this.InitializeChecksum();
									this._checksumInitialized = true;
								}
								for (int i = 0; i < this._bufferLength / 3; i++)
								{
									this._frameBuffer[i * 3] = array[i * 4 + 1];
									this._frameBuffer[i * 3 + 1] = array[i * 4 + 2];
									this._frameBuffer[i * 3 + 2] = array[i * 4 + 3];
								}
							}
							else
							{
								// Any format depth other than 8, 16 or 24 throws here, after the
								// frame has already been fetched and decoded.
								if (this._waveFormat.BitsPerSample != 8)
								{
									throw new FlacException("Bits per Sample are not 8/16/24", FlacLayer.Data);
								}
								// The 8-bit output is half the decoded length. Mono frames into a
								// stereo format take every other byte; otherwise bytes 0 and 1 of
								// each 4-byte group are kept, so an 8-byte array gives array[0],
								// array[1], array[4], array[5].
								this._bufferLength = array.Length / 2;
								this._frameBuffer = new byte[this._bufferLength];
								if (this._waveFormat.Channels == 2 && this._frame.FrameHeader.Channels == 1)
								{
									for (int j = 0; j < this._bufferLength; j++)
									{
										this._frameBuffer[j] = array[j * 2];
									}
								}
								else
								{
									for (int k = 0; k < this._bufferLength / 2; k++)
									{
										this._frameBuffer[k * 2] = array[k * 4];
										this._frameBuffer[k * 2 + 1] = array[k * 4 + 1];
									}
								}
								if (!this._checksumInitialized)
								{
									this.InitializeChecksum();
									this._checksumInitialized = true;
								}
							}
						}
					}
					// Copies the smaller of what is asked and what is left in the frame; count
					// 1000 with 600 left copies 600 and loops for the next frame. Offset is passed
					// by ref, so the caller sees how far it advanced.
					int num3 = this._bufferLength - this._bufferOffset;
					int num4 = (count > num3) ? num3 : count;
					Array.Copy(this._frameBuffer, this._bufferOffset, buffer, offset, num4);
					this._bufferOffset += num4;
					offset += num4;
					count -= num4;
					num += num4;
				}
				result = num;
			}
			return result;
		}

		/// <summary>
		/// Position and Length are bytes of the compressed stream, not of the decoded PCM. Setting
		/// it drops the rest of the decoded frame; a prescanned file goes on from the first frame
		/// that starts at or after the new position.
		/// </summary>
		public long Position
		{
			get
			{
				return this._stream.Position;
			}
			set
			{
				this._stream.Position = value;
				this._bufferOffset = this._bufferLength;
				if (this._scan.Result != null)
				{
					// Frames starting at 100, 200 and 300 with a value of 250 give index 2, the
					// frame at 300.
					this._frameIndex = this._scan.Result.TakeWhile(f => f.FrameHeader.StreamPosition < value).Count();
				}
			}
		}

		public long Length
		{
			get
			{
				return this._stream.Length;
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposes the underlying stream, including one passed in by the caller, so that
				// stream cannot be reused after this object is disposed.
				this._stream.Dispose();
			}
		}

		/// <summary>
		/// Only an 8-bit format is rejected, with InvalidOperationException; for other depths the
		/// method returns without further work.
		/// </summary>
		private void InitializeChecksum()
		{
			if (this._waveFormat.BitsPerSample == 8)
			{
				throw new InvalidOperationException("Cannot compute checksum for 8 bit.");
			}
		}

		/// <summary>
		/// Converts the boxed value with Convert.ToByte, so a value outside the byte range throws
		/// OverflowException.
		/// </summary>
		private static bool IsNonZero(object value)
		{
			return Convert.ToByte(value) != 0;
		}
	}
}
