/*
 * Checks how the CommandLine library's Parser fills AppOptions. Two known switches are set while
 * the other options checked keep their declared defaults; an unknown switch yields a NotParsed
 * result with an UnknownOptionError instead of an exception.
 */
using System.Linq;
using CommandLine;
using Lanrera.Reader;
using Xunit;

namespace Lanrera.Tests
{
    public class AppOptionsTests
    {
        [Fact]
        public void ParsesSwitchesAndKeepsDeclaredDefaults()
        {
            var result = new Parser().ParseArguments<AppOptions>(new[] { "--culture", "zh-CN", "--nolog" });
            // The cast throws InvalidCastException, failing the test, if parsing did not succeed.
            var options = ((Parsed<AppOptions>)result).Value;
            Assert.Equal("zh-CN", options.Culture);
            Assert.True(options.NoLog);
            Assert.Equal(LoggingLevel.ALL, options.LogFileLevel);
            Assert.Equal(LoggingLevel.OFF, options.ConsoleLevel);
            Assert.Equal(LoggingLevel.OFF, options.BrowserLevel);
            Assert.Null(options.LogFile);
        }

        [Fact]
        public void UnknownSwitchGivesErrorsNotAnException()
        {
            var result = new Parser().ParseArguments<AppOptions>(new[] { "--nosuchswitch" });
            var errors = ((NotParsed<AppOptions>)result).Errors.ToList();
            Assert.Contains(errors, e => e.Tag == ErrorType.UnknownOptionError);
        }
    }
}
