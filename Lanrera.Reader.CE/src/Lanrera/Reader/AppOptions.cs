using CommandLine;
namespace Lanrera.Reader
{
    /// <summary>
    /// Holds the command-line settings filled in by CommandLineParser from the Option attributes.
    /// Switches with no long name given take the property name in lower case, so NoLog is
    /// "--nolog". String options stay null when omitted, and enum levels fall back to their
    /// DefaultValue.
    /// </summary>
    public class AppOptions
    {
        /// <summary>
        /// Gets or sets the culture.
        /// </summary>
        /// <value>
        /// The culture.
        /// </value>
        [Option('c', "culture", HelpText = "Set culture")]
        public string Culture { get; set; }

        /// <summary>
        /// Gets or sets the log file.
        /// </summary>
        /// <value>
        /// The log file.
        /// </value>
        [Option('l', "logfile", HelpText = "Log to logfile")]
        public string LogFile { get; set; }

        /// <summary>
        /// Gets or sets the log file level.
        /// </summary>
        /// <value>
        /// The log file level.
        /// </value>
        [Option("logfilelevel", HelpText = "Logfile logging level ALL*/DEBUG/INFO/WARN/ERROR/FATAL/OFF", Default = LoggingLevel.ALL)]
        public LoggingLevel LogFileLevel { get; set; }

        
        /// <summary>
        /// Gets or sets the console level.
        /// </summary>
        /// <value>
        /// The console level.
        /// </value>
        [Option("console", HelpText = "Console logging level ALL/DEBUG/INFO/WARN/ERROR/FATAL/OFF*", Default = LoggingLevel.OFF)]
        public LoggingLevel ConsoleLevel { get; set; }

        /// <summary>
        /// Gets or sets the browser level.
        /// </summary>
        /// <value>
        /// The browser level.
        /// </value>
        [Option("browser", HelpText = "Browser logging level ALL/DEBUG/INFO/WARN/ERROR/FATAL/OFF*", Default = LoggingLevel.OFF)]
        public LoggingLevel BrowserLevel { get; set; }

        /// <summary>
        /// Has no short name and no default. The flag is false unless the switch is present on the
        /// command line.
        /// </summary>
        [Option(HelpText = "Do not log")]
        public bool NoLog { get; set; }

        /// <summary>
        /// Gets or sets the net.
        /// </summary>
        /// <value>
        /// The net.
        /// </value>
        [Option(HelpText = "IsNetworkDeployed")]
        public bool Net { get; set; }

        /// <summary>
        /// Gets or sets the key.
        /// </summary>
        /// <value>
        /// The key.
        /// </value>
        [Option('k', "key", HelpText = "Apply license key")]
        public string Key { get; set; }

        /// <summary>
        /// A switch that takes no value. Its presence alone sets it to true. Nothing in this class
        /// stops it being combined with Uninstall, so any rule about which one wins belongs to
        /// whatever code reads these settings.
        /// </summary>
        [Option(HelpText = "Install add-ons and extensions")]
        public bool Install { get; set; }

        /// <summary>
        /// Gets or sets the TTS voices cache.
        /// </summary>
        /// <value>
        /// The TTS voices cache.
        /// </value>
        [Option("tts", HelpText = "Install TTS voices")]
        public string TTSCache { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [uninstall].
        /// </summary>
        /// <value>
        /// <c>true</c> if [uninstall]; otherwise, <c>false</c>.
        /// </value>
        [Option(HelpText = "Remove add-ons and extensions")]
        public bool Uninstall { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [run once].
        /// </summary>
        /// <value>
        /// <c>true</c> if [run once]; otherwise, <c>false</c>.
        /// </value>
        [Option(HelpText = "Set registry to runonce at startup")]
        public bool RunOnce { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [install PDF].
        /// </summary>
        /// <value>
        /// <c>true</c> if [install PDF]; otherwise, <c>false</c>.
        /// </value>
        [Option(HelpText = "Install PDF plugin")]
        public bool InstallPDF { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [uninstall PDF].
        /// </summary>
        /// <value>
        /// <c>true</c> if [uninstall PDF]; otherwise, <c>false</c>.
        /// </value>
        [Option(HelpText = "Uninstall PDF plugin")]
        public bool UninstallPDF { get; set; }
    }
}
