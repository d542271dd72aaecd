using System.Windows.Forms;
using BrowserLog;
using CommandLine;
using Norradex.LoqateeX;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using TaskAndTopic;

namespace Norradex.Common.Windows;

public class ConsoleLogger
{
    /// <summary>
    /// Empty body: calling this configures no log4net appenders or layouts.
    /// </summary>
    public static void Setup()
    {
    }
}
