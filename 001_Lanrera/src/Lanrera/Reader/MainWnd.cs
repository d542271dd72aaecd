using System.Collections.Generic;
using System.Windows;
using Lanrera.Reader.Views;

namespace Lanrera.Reader
{
    /// <summary>
    /// The reader's main window, showing the reader's settings; it keeps the list of the
    /// reader's open popups.
    /// </summary>
    public class MainWnd : ReaderWnd
    {
        private static readonly List<Window> activeWindows = new List<Window>();

        public MainWnd(WinReader reader)
        {
            Title = "Lanrera Reader";
            DataContext = reader;
            Content = new ReaderSettingsView(reader);
        }

        public static void AddActiveWindow(Window window)
        {
            if (!activeWindows.Contains(window))
                activeWindows.Add(window);
        }

        public static void RemoveActiveWindow(Window window)
        {
            activeWindows.Remove(window);
        }
    }
}
