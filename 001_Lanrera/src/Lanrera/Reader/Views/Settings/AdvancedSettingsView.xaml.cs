using System.Windows.Controls;
using Lanrera.Reader.Properties;
using Lanrera.Reader.Model.Settings;
using Lanrera.Reader.Logic;
using Lanrera.Reader.BaseLogic.Audio;
using System.Windows;

namespace Lanrera.Reader.Views.Settings
{
    /// <summary>
    /// Interaktionslogik für AdvancedSettingsView.xaml
    /// </summary>
    public partial class AdvancedSettingsView : UserControl
    {
        private bool _settingsLoaded;

        public AdvancedSettingsView()
        {
        }

        /// <summary>
        /// The XAML attaches no Click handler, so this runs only if wired up elsewhere.
        /// </summary>
        private void buttonLameDir_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }

        private void LoadSettings()
        {
        }

        /// <summary>
        /// The XAML attaches no Click handler to okButton, so this runs only if wired elsewhere.
        /// </summary>
        private void ButtonOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
        }
    }
}
