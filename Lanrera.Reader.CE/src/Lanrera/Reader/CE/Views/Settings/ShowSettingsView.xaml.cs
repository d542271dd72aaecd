/*
 * Builds a settings view and disables its help button.
 */
using Lanrera.Reader.CE.Rubify;
using System.Windows.Controls;
using Xceed.Wpf.DataGrid;

namespace Lanrera.Reader.CE.Views.Settings
{
    public partial class ShowSettingsView : UserControl
    {
        #region Constructors

        public ShowSettingsView()
        {
            InitializeComponent();

            helpButton.IsEnabled = false;
        }

        #endregion Constructors
    }
}
