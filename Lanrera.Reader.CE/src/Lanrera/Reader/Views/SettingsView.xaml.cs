/*
 * Declares a UserControl subclass whose constructor runs no code at all.
 */
using System.Windows.Controls;
using System.Windows;
using System.Windows.Media.Animation;

namespace Lanrera.Reader.Views
{
    public class SettingsView : UserControl
    {
        public SettingsView()
        {
        }
    }
}
