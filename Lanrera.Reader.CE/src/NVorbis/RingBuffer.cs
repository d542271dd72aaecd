/*
 * Keeps interleaved float samples for all channels in a circular array. Write mixes each channel's
 * block in at a position counted from the read start, Length gives the frames written beyond those
 * removed, CopyTo reads a span across the wrap point, and RemoveItems moves the start forward.
 * Channels must be set before Write or Length, because both scale by it.
 */
#region

using System;

#endregion

namespace NVorbis
{
    internal class RingBuffer
    {
        private float[] _buffer;
        /// <summary>
        /// Running total passed to RemoveItems; Write and Length subtract it to turn absolute
        /// positions into ones relative to the start.
        /// </summary>
        private int _offset;
        private int _startIndex = 0;
        /// <summary>
        /// Largest (index + taken) * Channels that Write has reached.
        /// </summary>
        private int _end = 0;

        internal int Channels;

        internal RingBuffer(int size)
        {
            _buffer = new float[size];
        }


        internal void EnsureSize(int size)
        {
            if (_buffer.Length >= size) return;
            var fArray = new float[size];
            // When the data wraps, the part from _startIndex goes first and the part before it
            // goes after, so the data starts at 0 in the new array.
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
            var source = _startIndex + index;
            var remaining = count;
            var target = 0;
            // A negative pastEnd is minus the room left before the array end. For example, length
            // 10, source 8 and count 5 give pastEnd -2, so 2 floats come from 8 and 3 come from 0
            // into target 2.
            var pastEnd = source - _buffer.Length;
            if (pastEnd >= 0)
            {
                source = pastEnd;
            }
            else if (remaining > -pastEnd)
            {
                Array.Copy(_buffer, source, buffer, target, -pastEnd);
                remaining += pastEnd;
                target -= pastEnd;
                source = 0;
            }
            Array.Copy(_buffer, source, buffer, target, remaining);
        }

        internal void RemoveItems(int count)
        {
            // The start wraps with the modulo, but _offset keeps growing.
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
                // Clamped at zero once more has been removed than written.
                var length = (_end / Channels) - _offset;
                if (length < 0) length = 0;
                return length;
            }
        }

        internal void Write(int channel, int index, int start, int switchPoint, int end, float[] pcm, float[] window)
        {
            int overlap = ((switchPoint > 0) && (window != null)) ? switchPoint : 0;
            int frame = _startIndex + index - _offset;
            // taken is capped by the pcm data left and by end - start.
            int taken = pcm.Length - start;
            if (taken > (end - start))
            {
                taken = end - start;
            }
            if (window != null)
            {
                for (int i = 0; i < taken; i++)
                {
                    if (i >= overlap)
                    {
                        _buffer[(frame * Channels) + channel] += pcm[start + i];
                    }
                    else
                    {
                        // In the overlap the slot is overwritten, not added to: the block start
                        // times the window, plus the samples just before end times the reversed
                        // window.
                        _buffer[(frame * Channels) + channel] = pcm[start + i] * window[i];
                        _buffer[(frame * Channels) + channel] += pcm[(end - overlap) + i] * window[overlap - 1 - i];
                    }
                    frame++;
                }
                // If taken is shorter than overlap, the rest of the reversed-window tail is still
                // added after the written span.
                for (int j = taken; j < overlap; j++)
                {
                    _buffer[(frame * Channels) + channel] += pcm[(end - overlap) + j] * window[overlap - 1 - j];
                    frame++;
                }
            }
            else
            {
                for (int k = 0; k < taken; k++)
                {
                    _buffer[(frame * Channels) + channel] += pcm[start + k];
                    frame++;
                }
            }
            // _end only grows, so a shorter later write leaves Length unchanged.
            if ((index + taken) * Channels > _end)
            {
                _end = (index + taken) * Channels;
            }
        }
    }
}
