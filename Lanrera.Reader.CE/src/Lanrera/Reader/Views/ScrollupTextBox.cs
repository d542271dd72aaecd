using System.Windows.Controls;

namespace Lanrera.Reader.Views
{
    public class ScrollupTextBox : TextBox
    {
        /// <summary>
        /// Raises TextChanged, then scrolls to the end so the latest line shows.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            ScrollToEnd();
        }
    }
}
