using System.IO;
using System.Speech.Synthesis;
using System.Windows;
using System.Windows.Controls;
using Lanrera.Classes.Helpers;
using Lanrera.Helpers;
using Lanrera.Reader.Classes.Utility;

namespace Lanrera.Reader.Views.Settings
{
    /// <summary>
    /// Interaction logic for SpeechSettingsView.xaml
    /// </summary>
    public partial class SpeechSettingsView : UserControl
    {
        public SpeechSettingsView()
        {
            InitializeComponent();
        }

        private void audioTempDirButton_Click(object sender, RoutedEventArgs e)
        {
            selectFolder();
        }

        private void openFolderLocation_Click(object sender, RoutedEventArgs e)
        {
            Utility.OpenDirectory(Configuration.SpeechFolder);
        }

        private void resetFolderLocation_Click(object sender, RoutedEventArgs e)
        {
            saveFile.Text = Configuration.SpeechFolder;
        }

        private void clearSpeechFolder_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is deleted unless the user answers Yes; closing the box or choosing No
            // leaves the folder untouched.
            if (MessageBox.Show("All speech files in the folder will be deleted. Are you sure?", "Reader", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The folder comes from the text box rather than from Configuration, so an edited
                // but unsaved path is the one emptied.
                DirectoryInfo di = new DirectoryInfo(saveFile.Text);

                // A missing folder is skipped silently.
                if (di.Exists)
                {
                    // Only files directly in the folder are removed; subfolders and their contents
                    // remain.
                    foreach (FileInfo file in di.GetFiles())
                    {
                        file.Delete();
                    }
                }
            }

            return;
        }
    }
}
