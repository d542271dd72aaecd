/*
 * A Windows Forms control that draws an audio waveform from a WaveStream as one red vertical bar
 * per pixel column. Setting WaveStream checks the encoding, stores the bytes per frame and
 * triggers a repaint. OnPaint seeks to StartPosition and reads SamplesPerPixel frames per column.
 * It finds the smallest and largest sample in each block, scales them to half the control height
 * and draws the bar between them. It then puts the stream back where it was and draws a flat
 * centre line across any width left over.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using NAudio.Wave;

namespace NAudio.Gui
{
	/// <summary>
	/// Simple Wave Form Viewing Control
	/// </summary>
	public class WaveViewer : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private WaveStream waveStream;
		private int samplesPerPixel = 128;
        private long startPosition;
        private int bytesPerSample;
		
		
		/// <summary>
		/// WaveViewer constructor
		/// </summary>
		public WaveViewer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The WaveStream that this control will display
		/// </summary>
		public WaveStream WaveStream
		{
			get
			{
				return waveStream;
			}
			set
			{
                if (value != null)
                {
                    if ((value.WaveFormat.Encoding != WaveFormatEncoding.Pcm) &&
                        (value.WaveFormat.Encoding != WaveFormatEncoding.IeeeFloat))
                    {
                        throw new ApplicationException(
                            "Only PCM and IEEE float supported");
                    }
                    // Despite its name, this holds the bytes in one frame across all channels;
                    // 16-bit stereo gives (16/8)*2 = 4.
                    bytesPerSample = (value.WaveFormat.BitsPerSample / 8) * value.WaveFormat.Channels;
                }
				waveStream = value;
				this.Invalidate(); // repaint with new data
			}
		}

		/// <summary>
		/// Samples per Pixel
		/// </summary>
		public int SamplesPerPixel
		{
			get { return samplesPerPixel; }
			// Changing this does not repaint the control; the new value is used on the next paint.
			set { samplesPerPixel = value; }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Repaint the WaveForm
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			int yCenter = this.Height / 2;

            float barX = 0;
			if (waveStream != null)
			{
				// An empty stream returns before anything is drawn, including the centre line at
				// the end.
				if (waveStream.Length == 0)
					return;

				float maxAmplitude = 0;
				float minAmplitude = 0;

				// The position is saved here and restored after drawing, so painting leaves the
				// stream where its other users had it.
				long originalPosition = waveStream.Position;
                if(originalPosition != startPosition)
                    waveStream.Position = startPosition;

				// With 128 samples per pixel and 4-byte frames, each read asks for 512 bytes.
				byte[] waveData = new byte[samplesPerPixel * bytesPerSample];	

				while (barX < this.Width && waveStream.Position < waveStream.Length) 
				{
                    int bytesRead = waveStream.Read(waveData, 0, samplesPerPixel * bytesPerSample);


                    if (waveStream.WaveFormat.Encoding == WaveFormatEncoding.Pcm)
                    {
                        if (waveStream.WaveFormat.BitsPerSample == 16)
                        {
                            // All channels are interleaved in the buffer, so their samples share
                            // one min/max per column.
                            for (int n = 0; n < bytesRead; n += 2)
                            {
                                float sampleValue = BitConverter.ToInt16(waveData, n);
                                minAmplitude = Math.Min(minAmplitude, sampleValue);
                                maxAmplitude = Math.Max(maxAmplitude, sampleValue);
                            }
                        }
                        else if (waveStream.WaveFormat.BitsPerSample == 8)
                        {
                            for (int n = 0; n < bytesRead; n++)
                            {
                                // 8-bit PCM is unsigned with 128 as silence; byte 0 becomes -128
                                // and then -32768, which matches the 16-bit scale.
                                float sampleValue = (sbyte)(waveData[n] - 128);
                                sampleValue *= 256.0f;
                                minAmplitude = Math.Min(minAmplitude, sampleValue);
                                maxAmplitude = Math.Max(maxAmplitude, sampleValue);
                            }
                        }
                        else
                        {
                            throw new ApplicationException(
                                "Only 8 or 16 bit PCM supported");
                        }
                    }
                    else if (waveStream.WaveFormat.Encoding == WaveFormatEncoding.IeeeFloat)
                    {
                        if (waveStream.WaveFormat.BitsPerSample == 32)
                        {
                            for (int n = 0; n < bytesRead; n += 4)
                            {
                                float sampleValue = BitConverter.ToSingle(waveData, n);
                                // Float samples nominally lie in -1.0..1.0; scaling puts 0.5 at
                                // 16384 on the same 16-bit scale.
                                sampleValue *= 32768.0f;
                                minAmplitude = Math.Min(minAmplitude, sampleValue);
                                maxAmplitude = Math.Max(maxAmplitude, sampleValue);
                            }
                        }
                        else
                        {
                            throw new ApplicationException(
                                "Can only handle 32 bit floats for now");
                        }
                    }

					// The x position is advanced before drawing, so the first bar lands at x = 1.
					barX += 1.0f;

                    // Full 16-bit scale maps to half the height; with Height 200, a peak of 16384
                    // becomes 50 pixels.
                    minAmplitude *= (yCenter/32768.0f);
                    maxAmplitude *= (yCenter/32768.0f);

					// Screen y grows downward, so the maximum is subtracted to place it above the
					// centre.
					e.Graphics.DrawLine( Pens.Red, barX, yCenter - maxAmplitude, barX, yCenter - minAmplitude);

					// Resetting to zero rather than to the first sample makes every bar reach the
					// centre line.
					maxAmplitude = 0;
					minAmplitude = 0;
				}

				waveStream.Position = originalPosition;
			}


            // This covers the columns left undrawn when the stream ran out early or no stream is
            // set.
            if (barX < this.Width)
            {
                e.Graphics.DrawLine(Pens.Red, barX, yCenter, this.Width, yCenter);
            }
		}

		/// <summary> 
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

        /// <summary>
        /// This is the stream Position that painting seeks to; setting it does not repaint the
        /// control.
        /// </summary>
        public long StartPosition
        {
            get
            {
                return startPosition;
            }
            set
            {
                startPosition = value;
            }
        }
    }
}
