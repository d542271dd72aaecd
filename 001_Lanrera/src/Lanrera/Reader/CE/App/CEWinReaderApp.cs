using System.Globalization;
using System.Threading;
using System.Windows;
using CommandLine;
using Lanrera.Reader.CE.Models;
using Lanrera.Reader.Models;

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

        protected override void OnExit(ExitEventArgs e)
        {
            reader?.Dispose();
            operationsSettings?.Save();
            showSettings?.Save();
            base.OnExit(e);
        }
    }
}
