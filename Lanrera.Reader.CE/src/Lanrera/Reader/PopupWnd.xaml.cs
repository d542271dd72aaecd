/*
 * A reader popup window that joins the main window's active-window list while its DataContext is a
 * PopupVm, and leaves it otherwise. When its native window is created, it makes sure a CE helper
 * exists. It then tells the element that opened it which item it shows: on CE, a link item sends a
 * message to the initiator's window handle, while a chapter item selects the matching chapter.
 * Close-button clicks raise CloseClicked instead of closing.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Runtime.InteropServices;
using System.Windows.Interop;
using Lanrera.Controls;



namespace Lanrera.Reader
{
    public class PopupWnd : ReaderWnd
    {
        #region[DllImports]
        [DllImport("user32.dll")]
        public static extern IntPtr SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, int nIndex);
        #endregion
        #region[Constructor(s)/Destructor]
        public PopupWnd()
        {
            // The handler always gets this window as d, so only the PopupVm test decides
            // registration.
            DataContextChanged += (sender, e) => PopupWnd_DataContextChanged(this, e);
        }
        #endregion

        #region[Implementation]
        private void PopupWnd_DataContextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // A null DataContext, or any type other than PopupVm, removes the window from the
            // list.
            if (e.NewValue != null)
            {
                if (d is PopupWnd && ((PopupWnd)d).DataContext is PopupVm)
                {
                    MainWnd.AddActiveWindow(this);
                }
                else
                    MainWnd.RemoveActiveWindow(this);
            }
            else
                MainWnd.RemoveActiveWindow(this);
        }

        protected override void OnSourceInitialized(EventArgs e)
        {
            // A helper set earlier is kept; a default ReaderCEHelper is installed only when none
            // exists.
            if (this._itsCEHelper == null)
                this.SetCEHelper(new ReaderCEHelper(this, false, null));

            base.OnSourceInitialized(e);

            // Runs after the base call, once the native window handle exists.
            NotifyOrigin();
        }

        private void NotifyOrigin()
        {
            if (m_initiator is FrameworkElement && m_initiator.DataContext is BrowserItem)
            {
                var bi = ((BrowserItem)m_initiator.DataContext);
                if (bi.IsLinkItem)
                {
                    if (SystemInfo.IsCE)
                        NativeMethods.SendMessageW(m_initiatorHwnd, Constants.WM_CE_APPBUTTON_DOWN, new IntPtr(-999), new IntPtr(bi.LinkIx));
                }
                else if(bi.Resource != null && bi.Resource.Chapters!=null )
                {
                    var vm = this.DataContext as PopupVm;
                    // Picks the chapter whose XmlId equals the item's Chapter; Find yields null
                    // when none matches.
                    vm.SelectedChapter = bi.Resource.Chapters.Find(x => x.XmlId == bi.Chapter);
                }
            }
        }

        protected override void OnStateChanged(EventArgs e)
        {
            base.OnStateChanged(e);
        }


        void PopupWnd_MouseEvent(object sender, MouseEventArgs e)
        {
        }

        event EventHandler<EventArgs> closeClicked;
        public event EventHandler<EventArgs> CloseClicked
        {
            add
            {
                this.closeClicked = (EventHandler<EventArgs>)Delegate.Combine(this.closeClicked, value);
            }
            remove
            {
                this.closeClicked = (EventHandler<EventArgs>)Delegate.Remove(this.closeClicked, value);
            }
        }

        /// <summary>
        /// Base is not called, so the window closes only if a CloseClicked subscriber closes it.
        /// </summary>
        protected override void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            // Copying to a local keeps the null check and the call on the same delegate.
            var save = this.closeClicked;
            if (save != null)
                save(this, EventArgs.Empty);
        }
        #endregion
    }
}
