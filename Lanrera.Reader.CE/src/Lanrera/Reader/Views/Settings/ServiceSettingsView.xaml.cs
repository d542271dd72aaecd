/*
 * Code-behind for a service settings panel; the constructor only loads its XAML-defined controls
 * through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Lanrera.Reader.Views.Settings
{
    /// <summary>
    /// Interaction logic for ServiceSettingsView.xaml
    /// </summary>
    public partial class ServiceSettingsView : UserControl
    {
        public ServiceSettingsView()
        {
            InitializeComponent();
        }
    }
}
