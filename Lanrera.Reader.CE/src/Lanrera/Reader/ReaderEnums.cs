/*
 * Logging levels ordered from ALL to OFF, and the kinds of reader result such as touch, scan or
 * lookup.
 */
namespace Lanrera.Reader
{
    public enum LoggingLevel
    {
        ALL,
        DEBUG,
        INFO,
        WARN,
        ERROR,
        FATAL,
        OFF,
    }

    public enum ReaderResultType
    {
        Unknown,
        Touch,
        Scan,
        Highlight,
        Lookup,
    }
}
