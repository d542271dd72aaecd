/*
 * Keeps one numbering flag for all trackers, because the backing field is static; a change
 * notifies only the listeners of the tracker whose setter ran, and setting the same value raises
 * nothing.
 */
using System.ComponentModel;

namespace Lanrera.ViewModel
{
    public class IsAddNumbersToDefTracker : INotifyPropertyChanged
    {
        private static bool isAddNumbers = true;

        /// <summary>
        /// Shared by every tracker: whether definitions are numbered. Numbered until set otherwise.
        /// </summary>
        public bool IsAddNumbers
        {
            get { return isAddNumbers; }
            set
            {
                if (isAddNumbers == value)
                    return;
                isAddNumbers = value;
                NotifyPropertyChanged("IsAddNumbers");
            }
        }

        /// <summary>
        /// Starting with an empty handler lets NotifyPropertyChanged raise the event without a null
        /// check.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected void NotifyPropertyChanged(string info)
        {
            PropertyChanged(this, new PropertyChangedEventArgs(info));
        }
    }
}
