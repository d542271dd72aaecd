/*
 * Exposes one operations option, IsHotkeys, stored through the inherited BaseSettings GetValue and
 * SetValue calls, and subscribes its own handler to PropertyChanged when an instance is
 * constructed.
 */
#region

using System.ComponentModel;
using Lanrera.Common;

#endregion

namespace Lanrera.Reader.Models
{
    public class OperationsSettings : BaseSettings
    {
        public OperationsSettings()
        {
            PropertyChanged += OperationsSettings_PropertyChanged;
        }

        private void OperationsSettings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        public bool IsHotkeys
        {
            get { return GetValue("", true); }
            set { SetValue("", value); }
        }

        public override void Init()
        {
        }
        
        public override void Save()
        {
        }
    }
}
