/*
 * Three pinyin display flags that always read true and ignore assignment, so none of them raises
 * PropertyChanged.
 */
using System.ComponentModel;

namespace Lanrera.ViewModel
{
    public class IsShowToneNumbersTracker : INotifyPropertyChanged
    {
        public bool IsShowPinyinLowercase 
        {
            get { return true; } set { }
        } 

        public bool IsShowPinyinSpace 
        {
            get { return true; } set { }
        } 

        public bool IsShowToneNumbers 
        {
            get { return true; } set { }
        } 

        /// <summary>
        /// Starting with an empty delegate keeps the event non-null, so raising it needs no
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
