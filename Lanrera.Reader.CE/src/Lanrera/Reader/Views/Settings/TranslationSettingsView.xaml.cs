/*
 * Code-behind for a translation settings panel; the constructor only loads its XAML-defined
 * controls through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanrera.Reader.Views.Settings
{
    /// <summary>
    /// Interaction logic for TranslationSettingsView.xaml
    /// </summary>
    public partial class TranslationSettingsView : UserControl
    {
        public TranslationSettingsView()
        {
            InitializeComponent();
        }
    }
}
