/*
 * Declares the contract a dictionary implements: paged selection and lookup of terms, annotation
 * and positional scanning of text, stepping to neighbouring terms, and favorites and history
 * lists. It also carries on, ready and read-only flags and a dispatcher, raises property-change
 * and progress events, and must be disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Threading;

using Lanrera.Common;

namespace Lanrera.Dict
{
    /// <summary>
    /// Сommon dict interface.
    /// </summary>
    public interface IDict : INotifyPropertyChanged, IDisposable, INotify
    {
        bool IsVerbose { get; set; }
        Dispatcher Dispatcher { get; set; }

        string Name { get; set; }
        object Tag { get; set; }
        int TermCount { get; }
        DictFields Fields { get; }
        bool IsEmpty { get; }
        bool IsReady { get; }
        bool IsOn { get; set; }
        bool IsOnAndReady { get; }
        bool IsReadOnly { get; set; }

        int MaxWordCount { get; set; }
        int MaxComboChars { get; set; }
        bool IsReturnUnmatchedOnAnnotate { get; set; }
        bool IsReturnUnmatchedOnScan { get; set; }

        event ProgressChangedEventHandler ProgressChanged;

        void Init(bool forceReset);
        /// <summary>
        /// Select and Lookup both page their results with a limit and an offset.
        /// </summary>
        Terms Select(int limit, int offset);
        Terms Lookup(string query, int limit, int offset);
        Terms Annotate(string text, bool showAll);
        /// <summary>
        /// Scan returns a single term and also hands back a Terms collection through the out
        /// parameter.
        /// </summary>
        ITerm Scan(string text, int pos, out Terms terms);
        ITerm GetPrevTerm(ITerm term);
        ITerm GetNextTerm(ITerm term);

        Terms GetFavorites();
        bool ClearFavorites();
        bool AddFavorite(ITerm term);
        bool RemoveFavorite(ITerm term);
        bool AddFavorites(IEnumerable<ITerm> terms);
        bool RemoveFavorites(IEnumerable<ITerm> terms);

        Terms GetHistory();
        /// <summary>
        /// This overload takes a DateTime lower bound, while the other overload takes no argument.
        /// </summary>
        Terms GetHistory(DateTime since);
        bool ClearHistory();
        bool AddHistory(ITerm term);
        bool AddHistory(IEnumerable<ITerm> terms);
        bool RemoveHistory(ITerm term);
    }
}
