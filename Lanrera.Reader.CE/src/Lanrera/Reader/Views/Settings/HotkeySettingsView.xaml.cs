/*
 * Code-behind for a hotkey settings panel; the constructor only loads its XAML-defined controls
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanrera.Reader.Views.Settings
{
    /// <summary>
    /// Interaction logic for HotkeySettingsView.xaml
    /// </summary>
    public partial class HotkeySettingsView : UserControl
    {
        public HotkeySettingsView()
        {
            InitializeComponent();
        }
    }
}
