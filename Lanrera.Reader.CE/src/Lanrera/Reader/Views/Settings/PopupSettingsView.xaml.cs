/*
 * Code-behind for a popup settings panel; the constructor only loads its XAML-defined controls
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanrera.Reader.Views.Settings
{
    /// <summary>
    /// Interaction logic for PopupSettingsView.xaml
    /// </summary>
    public partial class PopupSettingsView : UserControl
    {
        public PopupSettingsView()
        {
            InitializeComponent();
        }
    }
}
