namespace Lanrera.Reader.Views
{
    /// <summary>
    /// Interaction logic for LogView.xaml
    /// </summary>
    public partial class LogView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LogView"/> class.
        /// </summary>
        public LogView()
        {
            // Loads the control's markup, so it must run before any element declared in it is
            // used.
            this.InitializeComponent();
            Models.LogAppender.Rendered += logText.AppendText;
        }
    }
}
