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
            // Copying the delegate first means a handler unsubscribing on another thread between
            // the check and the call cannot cause a null invocation.
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Calls to this method are removed entirely from builds that do not define DEBUG.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void Log(string propertyName)
        {
        }

        static BaseSettings()
        {
            // Runs once per type before first use; an invalid licence throws here.
            LicenseManager.Validate(typeof(BaseSettings));
        }

        public BaseSettings()
        {
        }
    }
}
