using Gu.Wpf.Adorners;
using Xceed.Wpf.Controls;
using Xceed.Wpf.DataGrid;
using Xceed.Wpf.Toolkit;
using CommandLine;

namespace Lanrera
{
    /// <summary>
    /// This is a common object that defines fields all Applications should support
    /// </summary>
    public interface IReaderCorral
    {
        /// <summary>
        /// Read-only contract; each application supplies its own instances so shared code can use
        /// them uniformly.
        /// </summary>
        Watermark waterMark { get; }

        DateComponent dateComponent { get; }

        DataGridContext context { get; }

        ButtonSpinner buttonSpinner { get; }

        /// <summary>
        /// Exposed so the shared library parses command-line arguments the same way for every
        /// application.
        /// </summary>
        Parser parser { get; }
    }
}
