/*
 * Holds a plain data record of five settable values (a text, an integer character index, left and
 * right context strings and a timestamp string), alongside a static extension class for
 * System.Timers.Timer; the two types share no state.
 */
namespace Lanrera.Capture.Windows
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Each property reads and writes its own private field directly, so any value is stored as
    /// given, including null strings.
    /// </summary>
    public class MozResult
    {
        private string text;

        private int charIndex;

        private string leftContext;

        private string rightContext;

        private string timestamp;

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                text = value;
            }
        }
        /// <summary>
        /// No range check is made, so negative indexes are accepted.
        /// </summary>
        public int CharIndex
        {
            get
            {
                return charIndex;
            }
            set
            {
                charIndex = value;
            }
        }
        public string LeftContext
        {
            get
            {
                return leftContext;
            }
            set
            {
                leftContext = value;
            }
        }
        public string RightContext
        {
            get
            {
                return rightContext;
            }
            set
            {
                rightContext = value;
            }
        }
        /// <summary>
        /// Kept as a string; no parsing or format check happens here.
        /// </summary>
        public string Timestamp
        {
            get
            {
                return timestamp;
            }
            set
            {
                timestamp = value;
            }
        }
    }
    /// 
    /// Provide extensions for Timer
    ///
    public static class TimerExtensions
    {
        public static void Reset(this System.Timers.Timer timer)
        {
        }
    }
}
