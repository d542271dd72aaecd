/*
 * Exposes a static Setup method; its body is empty, so calling it does nothing.
 */
using System.Windows.Forms;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Norradex.Common.Windows;

public class ConsoleLogger
{
    public static void Setup()
    {
    }
}
