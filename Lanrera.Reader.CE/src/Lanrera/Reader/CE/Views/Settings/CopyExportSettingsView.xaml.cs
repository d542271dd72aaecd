/*
 * Fills a settings view's four ruby font pickers for Anki export from RubifyHelper's font name and
 * size lists, selecting the saved setting in each, and disables its help button.
 */
using Lanrera.Reader.CE.Properties;
using Lanrera.Reader.CE.Rubify;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.Settings
{
    public partial class CopyExportSettingsView : UserControl
    {
        #region Constructors

        public CopyExportSettingsView()
        {
            InitializeComponent();

            // Each list is assigned before its selection so that the saved value can be matched
            // against the items.
            rubyWordComboBox.ItemsSource = RubifyHelper.GetFontNames();
            rubyWordComboBox.SelectedItem = Properties.Settings.Default.ExportAnkiRubyWordFont;

            rubyWordSizeComboBox.ItemsSource = RubifyHelper.GetFontSizes();
            rubyWordSizeComboBox.SelectedItem = Properties.Settings.Default.ExportAnkiRubyWordFontSize;

            rubyFontComboBox.ItemsSource = RubifyHelper.GetFontNames();
            rubyFontComboBox.SelectedItem = Properties.Settings.Default.ExportAnkiRubyKanaFont;

            rubySizeComboBox.ItemsSource = RubifyHelper.GetFontSizes();
            rubySizeComboBox.SelectedItem = Properties.Settings.Default.ExportAnkiRubyKanaFontSize;

            helpButton.IsEnabled = false;
        }

        #endregion Constructors
    }
}
