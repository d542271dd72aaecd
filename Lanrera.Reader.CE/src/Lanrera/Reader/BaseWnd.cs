using System;
using System.Windows;

namespace Lanrera.Reader
{
    /// <summary>
    /// Base of the reader's windows: the element and window that opened it, its helper, and the
    /// close button.
    /// </summary>
    public abstract class BaseWnd : Window
    {
        protected ReaderCEHelper _itsCEHelper;

        /// <summary>
        /// The element whose action opened this window, and that element's window handle.
        /// </summary>
        protected FrameworkElement m_initiator;
        protected IntPtr m_initiatorHwnd;

        protected void SetCEHelper(ReaderCEHelper helper)
        {
            _itsCEHelper = helper;
        }

        /// <summary>
        /// Closes the window; derived windows may report the click instead.
        /// </summary>
        protected virtual void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }

    /// <summary>
    /// Ties a reader window to the device it runs on (whether it follows the CE conventions).
    /// </summary>
    public class ReaderCEHelper
    {
        public ReaderCEHelper(Window window, bool isModal, object owner)
        {
            Window = window;
            IsModal = isModal;
            Owner = owner;
        }

        public Window Window { get; }
        public bool IsModal { get; }
        public object Owner { get; }
    }
}
