using System.Windows.Controls;

namespace Lanrera.Reader.Views
{
    /// <summary>
    /// Interaction logic for TranslateView.xaml
    /// </summary>
    public partial class TranslateView : UserControl
    {
        public TranslateView()
        {
            // Creates the markup-defined content; call before touching any named element.
            InitializeComponent();
        }
    }
}
