/*
 * WPF user control whose constructor builds its content from the paired XAML markup and which
 * declares a click handler for a hyperlink.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanrera.Reader.Views
{
    /// <summary>
    /// Interaction logic for ReaderSettingsView.xaml
    /// </summary>
    public partial class ReaderSettingsView : UserControl
    {
        public ReaderSettingsView(WinReader reader)
        {
            // Builds the markup's elements, so any code touching named controls must run after
            // this call.
            InitializeComponent();
        }

        private void HyperlinkLanrera_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
