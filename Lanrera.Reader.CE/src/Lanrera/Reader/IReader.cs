/*
 * Declares a reader's contract: a pre-capture event, the best matched term, title, status and
 * progress values, and on-state flags for touch, scan and highlight with matching enabled flags,
 * plus disposal and property-change notification.
 */
using System;
using System.ComponentModel;

using Lanrera.Common;
using Lanrera.Capture;
using Lanrera.Dict;

namespace Lanrera.Reader
{
    /// <summary>
    /// Interface for on-screen text extraction.
    /// </summary>
    public interface IReader : IDisposable, INotifyPropertyChanged, INotify
    {
        event EventHandler<PreCaptureEventArgs> PreCaptureReceived;

        void Init();

        bool IsAutoPronounce { get; set; }
        ITerm BestTerm { get; }

        string Title { get; }
        string Status { get; }
        int ProgressValue { get; }
        bool IsOn { get; set; }
        bool IsTouchOn { get; set; }
        bool IsScanOn { get; set; }
        bool IsHighlightOn { get; set; }
        bool IsEnabled { get; set; }
        bool IsTouchEnabled { get; set; }
        bool IsScanEnabled { get; set; }
        bool IsHighlightEnabled { get; set; }
    }
}
