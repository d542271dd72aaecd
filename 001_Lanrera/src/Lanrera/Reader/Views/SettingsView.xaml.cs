using System.Windows.Controls;
using Lanrera.Reader.Model.Settings;
using Lanrera.Reader.Logic;
using System.Windows;
using Lanrera.Reader.BaseLogic.Audio;
using Lanrera.Adapter.Model.Data;
using System.Windows.Media.Animation;
using Lanrera.Reader.Model;
using Lanrera.Reader.Data.Grids;
using Lanrera.Reader.Model.ReaderInfo;
using Lanrera.Reader.Model.ApplicationEvents;

namespace Lanrera.Reader.Views
{
    public class SettingsView : UserControl
    {
        /// <summary>
        /// Sets no content, so the view shows nothing until a caller fills it.
        /// </summary>
        public SettingsView()
        {
        }
    }
}
