/*
 * A base class that raises PropertyChanged for a single property name, for prebuilt event args, or
 * for every public property.
 */
using System.ComponentModel;
using System.Reflection;

namespace Norradex.Common.NotifyPropertyChanged
{
    public abstract class NorradexNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string whichProperty)
        {
            // Without subscribers, the handler is null and nothing is raised.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(whichProperty));
        }

        public virtual void RaiseAllPropertiesChanged()
        {
            // GetProperties reads the runtime type, so properties declared in derived classes are
            // included, and each one raises its own event.
            foreach (var property in GetType().GetProperties())
                RaisePropertyChanged(property.Name);
        }

        public virtual void RaisePropertyChanged(PropertyChangedEventArgs changedArgs)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, changedArgs);
        }
    }
}
