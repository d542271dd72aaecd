using System;

namespace NAudio.Wave
{
    /// <summary>
    /// Sample event arguments
    /// </summary>
    public class SampleEventArgs : EventArgs
    {
        /// <summary>
        /// Holds one left and one right sample value, both writable after construction.
        /// </summary>
        float left;
        float right;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="left">Left sample</param>
        /// <param name="right">Right sample</param>
        public SampleEventArgs(float left, float right)
        {
            this.left = left;
            this.right = right;
        }
        /// <summary>
        /// Left sample
        /// </summary>
        public float Left
        {
            get { return left; }
            set { left = value; }
        }
        /// <summary>
        /// Right sample
        /// </summary>
        public float Right
        {
            get { return right; }
            set { right = value; }
        }
    }
}
