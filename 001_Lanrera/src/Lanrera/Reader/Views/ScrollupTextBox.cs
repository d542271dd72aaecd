using System.Windows.Controls;

namespace Lanrera.Reader.Views
{
    public class ScrollupTextBox : TextBox
    {
        /// <summary>
        /// Does not call the base method, so the TextChanged event is never raised for this box.
        /// </summary>
        protected override void OnTextChanged(TextChangedEventArgs e)
        {
        }
    }
}
