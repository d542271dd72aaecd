/*
 * Adds an entry count and a database path to the dictionary contract.
 */
using Lanrera.Common;

namespace Lanrera.Dict
{
    public interface ISqliteDict : IDict
    {
        int EntryCount { get; }
        string DbPath { get; }
    }
}
