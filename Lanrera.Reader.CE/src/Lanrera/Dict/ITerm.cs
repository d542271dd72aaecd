/*
 * Describes one dictionary term: its text, trigger, start and end positions, favorite and seen
 * tracking with timestamps, and its entries, with property-change notification.
 */
using System;
using System.ComponentModel;

namespace Lanrera.Dict
{
    /// <summary>
    /// Dictionary term interface.
    /// </summary>
    public interface ITerm : INotifyPropertyChanged
    {
        int TermId { get; set; }
        string Term { get; set; }
        string Trigger { get; set; }
        string Text { get; set; }
        int PosStart { get; set; }
        int PosEnd { get; set; }
        /// <summary>
        /// IsFavorite is read-only here, while Starred is settable.
        /// </summary>
        bool IsFavorite { get;  }
        DateTime Starred { get; set; }
        bool IsSeen { get; }
        int TimesSeen { get; set; }
        DateTime FirstSeen { get; set; }
        DateTime LastSeen { get; set; }
        bool IsIgnore { get; set; }
        Entries Items { get; set; }
        string Source { get; set; }
    }
}
