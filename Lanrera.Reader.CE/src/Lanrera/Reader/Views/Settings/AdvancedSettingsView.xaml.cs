using System.Windows.Controls;
using Lanrera.Reader.Properties;
using System.Windows;
using SpeechSettings = Lanrera.Speech.Properties.Settings;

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
            InitializeComponent();
            LoadSettings();
        }

        /// <summary>
        /// Lets the user choose the folder of the LAME encoder.
        /// </summary>
        private void buttonLameDir_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = lameFolder.Text })
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    lameFolder.Text = dialog.SelectedPath;
        }

        private void LoadSettings()
        {
            lameFolder.Text = SpeechSettings.Default.LameFolder;
            _settingsLoaded = true;
        }

        /// <summary>
        /// Saves the LAME folder, once the settings were loaded.
        /// </summary>
        private void ButtonOk_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!_settingsLoaded)
                return;
            SpeechSettings.Default.LameFolder = lameFolder.Text;
            SpeechSettings.Default.Save();
        }
    }
}
