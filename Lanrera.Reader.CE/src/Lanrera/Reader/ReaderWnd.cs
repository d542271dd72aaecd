/*
 * Abstract base for reader windows that adds only a protected constructor to BaseWnd.
 */
using System.Windows;
using System.Windows.Interop;

using Lanrera.Reader;

using System.Windows.Automation;


using Xceed.Wpf.DataGrid;
using Lanrera.Controls;

namespace Lanrera.Reader
{
    public abstract class ReaderWnd : BaseWnd
    {
        #region[Constructor(s)/Destructor]
        protected ReaderWnd()
        {
        }
        #endregion
    }
}
