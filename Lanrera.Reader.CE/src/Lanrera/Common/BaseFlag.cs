/*
 * A named flag with an on state and an enabled state, both starting true. Setting either property
 * raises PropertyChanged with that property's name, even when the new value matches the old one.
 * AddTo registers the flag in a dictionary keyed by Name.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanrera.Common
{
    public class BaseFlag : IFlag, INotifyPropertyChanged
    {
        private bool isOn = true;
        private bool isEnabled = true;

        /// <summary>
        /// Null dictionaries are ignored, but Add throws on a duplicate or null Name.
        /// </summary>
        public void AddTo(Dictionary<string, IFlag> flags)
        {
            flags?.Add(this.Name, this);
        }

        public override string ToString()
        {
            // Reports the runtime type name rather than Name, so each subclass shows its own class
            // name.
            return this.GetType().Name;
        }

        public string Name { get; set; }

        public bool IsOn
        {
            get { return isOn; }
            set
            {
                isOn = value;
                NotifyPropertyChanged("IsOn");
            }
        }

        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                isEnabled = value;
                NotifyPropertyChanged("IsEnabled");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            // The null-conditional call does nothing when no handler is subscribed, so setters are
            // fine to use before any listener attaches.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(info));
        }
    }
}
