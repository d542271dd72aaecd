using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows;
using CommandLine;
using Lanrera.Reader.CE.Models;
using Lanrera.Reader.Models;
using Lanrera.Reader.WPF;

namespace Lanrera.Reader.CE
{
    /// <summary>
    /// The start of the Chinese-English reader: it reads the command line, sets the culture and the
    /// logging, readies the settings and the reader, and shows the main window.
    /// </summary>
    public class CEWinReaderApp : App
    {
        private OperationsSettings operationsSettings;
        private CEShowSettings showSettings;
        private WinReader reader;

        public AppOptions Options { get; private set; }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            var parsed = new Parser(settings => settings.HelpWriter = null).ParseArguments<AppOptions>(e.Args) as Parsed<AppOptions>;
            if (parsed == null)
            {
                Shutdown(1);
                return;
            }
            Options = parsed.Value;
            if (!string.IsNullOrEmpty(Options.Culture))
                Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo(Options.Culture);
            ReaderStart.ConfigureLogging(Options, Dispatcher);
            ReaderStart.SubscribeReaderEvents();
            // The edition's free ads, where its application set them, are the ads its windows show.
            var freeAds = Properties["freeAds"] as IEnumerable<Ad>;
            if (freeAds != null)
                foreach (Ad ad in freeAds)
                    ViewModel.Ads.Add(ad);
            InitBrand();

            // Unlicensed, the settings' licence check ends the start here.
            operationsSettings = new OperationsSettings();
            operationsSettings.Init();
            showSettings = new CEShowSettings();
            showSettings.Init();

            reader = new WinReader();
            reader.Init();
            MainWindow = new MainWnd(reader);
            MainWindow.Show();
        }

        /// <summary>
        /// The start's brand step, once the switches, the culture and the logging are set and
        /// before the settings and the reader; the plain reader has no brand.
        /// </summary>
        protected virtual void InitBrand()
        {
        }

        protected override void OnExit(ExitEventArgs e)
        {
            reader?.Dispose();
            operationsSettings?.Save();
            showSettings?.Save();
            base.OnExit(e);
        }
    }
}
