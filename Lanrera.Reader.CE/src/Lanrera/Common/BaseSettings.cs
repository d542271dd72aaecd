/*
 * Base for settings objects that keep values in a string-keyed dictionary and announce every write
 * through PropertyChanged. Subclasses supply Init and Save, and the static constructor validates
 * the license before the type is first used.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Lanrera.Common
{
    [LicenseProvider(typeof(Licenser))]
    public abstract class BaseSettings : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            Log(propertyName);
            // Copying the delegate first keeps a concurrent unsubscribe from leaving it null
            // between the check and the call.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        [System.Diagnostics.Conditional("DEBUG")]
        private void Log(string propertyName)
        {
        }

        static BaseSettings()
        {
            LicenseManager.Validate(typeof(BaseSettings));
        }

        public BaseSettings()
        {
        }

        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public abstract void Init();

        public abstract void Save();

        /// <summary>
        /// The value stored under key, or defaultValue while none is stored.
        /// </summary>
        protected T GetValue<T>(string key, T defaultValue)
        {
            object value;
            // A stored value of another type makes the cast throw InvalidCastException rather than
            // return the default.
            return values.TryGetValue(key, out value) ? (T)value : defaultValue;
        }

        protected void SetValue<T>(string key, T value)
        {
            values[key] = value;
            // Fires even when the new value equals the old one.
            OnPropertyChanged(key);
        }
    }
}
