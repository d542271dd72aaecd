#region

using System;

#endregion

namespace NVorbis
{
    /// <summary>
    /// Interleaved per-channel sample store that Write overlap-adds into; removals advance a
    /// wrapping start index.
    /// </summary>
    internal class RingBuffer
    {
        private float[] _buffer;
        private int _offset;
        private int _startIndex = 0;
        private int _end = 0;

        internal int Channels;

        internal RingBuffer(int size)
        {
            _buffer = new float[size];
        }


        /// <summary>
        /// Only grows; a wrapped buffer is unrolled so its oldest item lands at index 0.
        /// </summary>
        internal void EnsureSize(int size)
        {
            if (_buffer.Length >= size) return;
            var fArray = new float[size];
            if (_startIndex != 0)
            {
                var length = _buffer.Length - _startIndex;
                Array.Copy(_buffer, _startIndex, fArray, 0, length);
                Array.Copy(_buffer, 0, fArray, length, _startIndex);
            }
            else
            {
                Array.Copy(_buffer, fArray, _buffer.Length);
            }
            _startIndex = 0;
            _buffer = fArray;
        }

        internal void CopyTo(float[] buffer, int index, int count)
        {
            var num1 = _startIndex + index;
            var num2 = count;
            var num3 = 0;
            var num4 = num1 - _buffer.Length;
            if (num4 >= 0)
            {
                num1 = num4;
            }
            else if (num2 > -num4)
            {
                Array.Copy(_buffer, num1, buffer, num3, -num4);
                num2 += num4;
                num3 -= num4;
                num1 = 0;
            }
            Array.Copy(_buffer, num1, buffer, num3, num2);
        }

        /// <summary>
        /// _offset only grows, so positions passed to Write stay absolute across removals.
        /// </summary>
        internal void RemoveItems(int count)
        {
            _startIndex = (_startIndex + count) % _buffer.Length;
            _offset += count;
        }

        internal void Clear()
        {
            var length = _buffer.Length;
            Array.Clear(_buffer, 0, length);
            _startIndex = 0;
            _offset = 0;
            _end = 0;
        }

        internal int Length
        {
            get
            {
                // Clamped at zero once more items are removed than written.
                var length = (_end / Channels) - _offset;
                if (length < 0) length = 0;
                return length;
            }
        }

        internal void Write(int channel, int index, int start, int switchPoint, int end, float[] pcm, float[] window)
        {
            // Overlap length; zero without a window, so every sample is simply added.
            int num1 = ((switchPoint > 0) && (window != null)) ? switchPoint : 0;
            int index1 = _startIndex + index - _offset;
            // Samples taken are limited by both the pcm after start and end minus start.
            int index2 = pcm.Length - start;
            if (index2 > (end - start))
            {
                index2 = end - start;
            }
            // Frame f of channel c sits at f * Channels + c.
            int num3 = channel;
            if (window != null)
            {
                for (int i = 0; i < index2; i++)
                {
                    if (i >= num1)
                    {
                        _buffer[(index1 * Channels) + num3] += pcm[start + i];
                    }
                    else
                    {
                        // The overlap is overwritten, not added. For example, with start 0,
                        // switchPoint 128 and end 256, out[i] = pcm[i]*window[i] +
                        // pcm[128+i]*window[127-i].
                        _buffer[(index1 * Channels) + num3] = pcm[start + i] * window[i];
                        _buffer[(index1 * Channels) + num3] += pcm[(end - num1) + i] * window[num1 - 1 - i];
                    }
                    index1++;
                }
                // If fewer samples than the overlap were taken, the falling tail still fills the
                // rest.
                for (int j = index2; j < num1; j++)
                {
                    _buffer[(index1 * Channels) + num3] += pcm[(end - num1) + j] * window[num1 - 1 - j];
                    index1++;
                }
            }
            else
            {
                for (int k = 0; k < index2; k++)
                {
                    _buffer[(index1 * Channels) + num3] += pcm[start + k];
                    index1++;
                }
            }
            if ((index + index2) * Channels > _end)
            {
                _end = (index + index2) * Channels;
            }
        }
    }
}
