/*
 * Holds the Windows reader's switches and display state as properties that raise PropertyChanged
 * through one Set helper, which serves bindings such as the main window's DataContext. Every
 * capture switch and enabled flag starts true, and auto-pronounce starts false. Init only sets the
 * status to Ready. Dispose removes every subscriber from its three events.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Lanrera.Capture;
using Lanrera.Common;
using Lanrera.Dict;

namespace Lanrera.Reader
{
    /// <summary>
    /// The Windows reader: the capture switches, their notification and the reader's state.
    /// </summary>
    public class WinReader : BaseReader, IReader
    {
        private bool isOn = true;
        private bool isTouchOn = true;
        private bool isScanOn = true;
        private bool isHighlightOn = true;
        private bool isEnabled = true;
        private bool isTouchEnabled = true;
        private bool isScanEnabled = true;
        private bool isHighlightEnabled = true;
        private bool isAutoPronounce;
        private string title;
        private string status;
        private int progressValue;
        private ITerm bestTerm;

        public override event PropertyChangedEventHandler PropertyChanged;
        public override event EventHandler<NotifyEventArgs> NotifyReceived;
        public event EventHandler<PreCaptureEventArgs> PreCaptureReceived;

        public bool IsOn { get { return isOn; } set { Set(ref isOn, value); } }
        public bool IsTouchOn { get { return isTouchOn; } set { Set(ref isTouchOn, value); } }
        public bool IsScanOn { get { return isScanOn; } set { Set(ref isScanOn, value); } }
        public bool IsHighlightOn { get { return isHighlightOn; } set { Set(ref isHighlightOn, value); } }
        public bool IsEnabled { get { return isEnabled; } set { Set(ref isEnabled, value); } }
        public bool IsTouchEnabled { get { return isTouchEnabled; } set { Set(ref isTouchEnabled, value); } }
        public bool IsScanEnabled { get { return isScanEnabled; } set { Set(ref isScanEnabled, value); } }
        public bool IsHighlightEnabled { get { return isHighlightEnabled; } set { Set(ref isHighlightEnabled, value); } }
        public bool IsAutoPronounce { get { return isAutoPronounce; } set { Set(ref isAutoPronounce, value); } }

        /// <summary>
        /// Only the reader and derived classes can set these four, while any caller, such as a
        /// bound view, can set the switches above.
        /// </summary>
        public string Title { get { return title; } protected set { Set(ref title, value); } }
        /// <summary>
        /// new hides BaseReader's Status member; code that holds the reader as a BaseReader reaches
        /// that member, not this string.
        /// </summary>
        public new string Status { get { return status; } protected set { Set(ref status, value); } }
        public int ProgressValue { get { return progressValue; } protected set { Set(ref progressValue, value); } }
        public ITerm BestTerm { get { return bestTerm; } protected set { Set(ref bestTerm, value); } }

        /// <summary>
        /// Readies the reader: it reports itself ready.
        /// </summary>
        public void Init()
        {
            Status = "Ready";
        }

        public override void Dispose()
        {
            // Clearing the events releases their subscribers, so nothing raised afterwards reaches
            // them.
            PropertyChanged = null;
            NotifyReceived = null;
            PreCaptureReceived = null;
        }

        /// <summary>
        /// Stores the value and raises PropertyChanged only when it changes.
        /// </summary>
        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Equals(object, object) handles nulls and compares values, so assigning the same
            // value again raises nothing; for example, IsOn = true on a new reader sends no event.
            if (Equals(field, value))
                return;
            field = value;
            // propertyName is the name of the calling property, supplied by CallerMemberName, for
            // example "IsOn".
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
