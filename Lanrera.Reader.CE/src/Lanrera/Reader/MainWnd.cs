/*
 * Builds the main window around one WinReader: the reader becomes the DataContext and is also
 * handed to the reader-settings view, eleven tabs are added in a fixed order, and a stack of ad
 * pictures is docked above them. The ads are read from the running App's view model once, during
 * construction, so ads added to it later do not appear. A static list shared by every instance
 * records windows through AddActiveWindow and RemoveActiveWindow.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Lanrera.Reader.CE;
using Lanrera.Reader.CE.Views.Settings;
using Lanrera.Reader.Views;
using Lanrera.Reader.Views.Settings;
using Lanrera.Reader.WPF;

namespace Lanrera.Reader
{
    /// <summary>
    /// The reader's main window: the application's ads above a tab for each of the program's
    /// screens, the reader's settings first. It keeps the list of the reader's open popups.
    /// </summary>
    public class MainWnd : ReaderWnd
    {
        private static readonly List<Window> activeWindows = new List<Window>();

        public MainWnd(WinReader reader)
        {
            Title = "Lanrera Reader";
            DataContext = reader;
            var tabs = new TabControl();
            AddTab(tabs, "Reader", new ReaderSettingsView(reader));
            AddTab(tabs, "Show", new ShowSettingsView());
            AddTab(tabs, "Popup", new PopupSettingsView());
            AddTab(tabs, "Hotkeys", new HotkeySettingsView());
            AddTab(tabs, "Translation", new TranslationSettingsView());
            AddTab(tabs, "Speech", new SpeechSettingsView());
            AddTab(tabs, "Services", new ServiceSettingsView());
            AddTab(tabs, "Copy and Export", new CopyExportSettingsView());
            AddTab(tabs, "Advanced", new AdvancedSettingsView());
            AddTab(tabs, "Translate", new TranslateView());
            AddTab(tabs, "Log", new LogView());
            var ads = CreateAdList();
            // The ads are added first and docked to the top because DockPanel stretches its last
            // child, so the tabs fill the rest of the window.
            DockPanel.SetDock(ads, Dock.Top);
            Content = new DockPanel { Children = { ads, tabs } };
        }

        private static void AddTab(TabControl tabs, string header, UIElement view)
        {
            tabs.Items.Add(new TabItem { Header = header, Content = view });
        }

        /// <summary>
        /// The finalized ads of the application's view model, each shown by its picture (its
        /// bitmap, else the image at its address); a click opens the ad's link.
        /// </summary>
        private static StackPanel CreateAdList()
        {
            var list = new StackPanel();
            var app = Application.Current as App;
            // If there is no current application, or it is not an App, an empty list is returned.
            if (app == null)
                return list;
            foreach (Ad ad in app.ViewModel.Ads)
            {
                if (!ad.IsFinalized)
                    continue;
                // A bitmap takes precedence over ImageUrl; an ad without a bitmap needs an
                // absolute ImageUrl, because that value is passed to the Uri constructor.
                var picture = new Image
                {
                    Source = ad.Image != null ? ad.Image.ToBitmapSource() : new BitmapImage(new System.Uri(ad.ImageUrl)),
                    Stretch = System.Windows.Media.Stretch.None,
                    Cursor = Cursors.Hand,
                };
                var link = ad.Link;
                // The link is opened through the shell, so the system's handler for its scheme
                // opens it.
                picture.MouseLeftButtonUp += (sender, e) => Process.Start(new ProcessStartInfo(link.AbsoluteUri) { UseShellExecute = true });
                list.Children.Add(picture);
            }
            return list;
        }

        public static void AddActiveWindow(Window window)
        {
            // Adding the same window twice keeps one entry, and removing a window that is not in
            // the list does nothing.
            if (!activeWindows.Contains(window))
                activeWindows.Add(window);
        }

        public static void RemoveActiveWindow(Window window)
        {
            activeWindows.Remove(window);
        }
    }
}
