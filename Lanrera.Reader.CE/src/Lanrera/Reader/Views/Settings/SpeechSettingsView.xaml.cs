/*
 * Handles the buttons that pick, open, reset or empty the speech file folder. The folder path is
 * edited in the saveFile text box: picking and resetting write to it, and clearing reads it.
 * Opening instead uses the stored SpeechTempFolder setting, so it can show a different folder
 * while an edited path is unsaved.
 */
using System.IO;
using System.Speech.Synthesis;
using System.Windows;
using System.Windows.Controls;
using SpeechSettings = Lanrera.Speech.Properties.Settings;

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

        /// <summary>
        /// Lets the user choose the folder the speech files are saved in.
        /// </summary>
        private void selectFolder()
        {
            // The dialog opens at the path currently typed, and the text changes only on OK, so
            // Cancel keeps the old path.
            using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = saveFile.Text })
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    saveFile.Text = dialog.SelectedPath;
        }

        private void openFolderLocation_Click(object sender, RoutedEventArgs e)
        {
            Utility.OpenDirectory(SpeechSettings.Default.SpeechTempFolder);
        }

        private void resetFolderLocation_Click(object sender, RoutedEventArgs e)
        {
            // Only the text box changes here; the stored setting itself is not written.
            saveFile.Text = SpeechSettings.Default.SpeechTempFolder;
        }

        private void clearSpeechFolder_Click(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("All speech files in the folder will be deleted. Are you sure?", "Reader", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The path comes from the text box, so an edited but unsaved path is the one
                // emptied.
                DirectoryInfo di = new DirectoryInfo(saveFile.Text);

                if (di.Exists)
                {
                    // Every top-level file goes regardless of type, while subfolders stay; a
                    // missing folder skips the loop.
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
