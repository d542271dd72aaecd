using System;
using System.ComponentModel;

namespace Lanrera.Dict
{
    /// <summary>
    /// A dictionary term: a headword with its entries, where it was found, and whether it is a
    /// favourite or was seen before.
    /// </summary>
    public class BaseTerm : ITerm
    {
        public BaseTerm()
        {
            Items = new Entries();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public int TermId { get; set; }
        public string Term { get; set; }
        public string Trigger { get; set; }
        public string Text { get; set; }
        public int PosStart { get; set; }
        public int PosEnd { get; set; }
        public bool IsIgnore { get; set; }
        public Entries Items { get; set; }
        public string Source { get; set; }

        private DateTime starred;

        /// <summary>
        /// When the term was made a favourite; DateTime.MinValue while it is none.
        /// </summary>
        public DateTime Starred
        {
            get { return starred; }
            set { starred = value; NotifyPropertyChanged("Starred"); NotifyPropertyChanged("IsFavorite"); }
        }

        public bool IsFavorite { get { return Starred != DateTime.MinValue; } }

        private int timesSeen;

        public int TimesSeen
        {
            get { return timesSeen; }
            set { timesSeen = value; NotifyPropertyChanged("TimesSeen"); NotifyPropertyChanged("IsSeen"); }
        }

        public bool IsSeen { get { return TimesSeen > 0; } }
        public DateTime FirstSeen { get; set; }
        public DateTime LastSeen { get; set; }

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return Term;
        }
    }
}
