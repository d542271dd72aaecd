using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Text;
using System.Windows.Threading;
using Lanrera.Common;

namespace Lanrera.Dict
{
    /// <summary>
    /// A dictionary kept in a SQLite file: looking up, scanning and browsing its terms, and the
    /// user's favourites and history. Derived dictionaries supply the SQL fragments and read rows
    /// into their own terms and entries.
    /// </summary>
    public abstract class UserDict : ISqliteDict
    {
        private bool isOn = true;
        private bool isReady;
        private bool isInitializing;

        protected UserDict()
        {
            Fields = new DictFields();
            SimpChar = true;
            MaxMatchChars = 8;
        }

        #region Properties

        /// <summary>
        /// The dictionary's database file.
        /// </summary>
        public string DBPath { get; set; }

        public string DbPath { get { return DBPath; } }

        protected string ConnectionString { get { return "Data Source=" + DBPath + ";Version=3;"; } }

        public bool IsVerbose { get; set; }
        public Dispatcher Dispatcher { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public DictFields Fields { get; private set; }
        public bool IsReadOnly { get; set; }
        public int MaxWordCount { get; set; }
        public int MaxComboChars { get; set; }
        public int MaxMatchChars { get; set; }
        public bool IsReturnUnmatchedOnAnnotate { get; set; }
        public bool IsReturnUnmatchedOnScan { get; set; }

        /// <summary>
        /// Set while an edit runs against the database.
        /// </summary>
        public bool IsUpdateLocked { get; protected set; }

        /// <summary>
        /// Set once the user has edited the dictionary.
        /// </summary>
        public bool IsEdictUpdated { get; protected set; }

        /// <summary>
        /// Whether terms show their simplified form (else the traditional one).
        /// </summary>
        public bool SimpChar { get; set; }

        public DictDataType DataType { get; private set; }
        public DictIndexType IndexType { get; private set; }
        public DictDisplayType DisplayType { get; private set; }

        public void SetDataType(DictDataType dataType) { DataType = dataType; }
        public void SetIndexType(DictIndexType indexType) { IndexType = indexType; }
        public void SetDisplayType(DictDisplayType displayType) { DisplayType = displayType; }

        public bool IsOn
        {
            get { return isOn; }
            set { isOn = value; NotifyPropertyChanged(Constants.DICT_ISON); NotifyPropertyChanged(Constants.DICT_ISONANDREADY); }
        }

        public bool IsReady
        {
            get { return isReady; }
            private set { isReady = value; NotifyPropertyChanged(Constants.DICT_ISREADY); NotifyPropertyChanged(Constants.DICT_ISONANDREADY); }
        }

        public bool IsOnAndReady { get { return IsOn && IsReady; } }

        /// <summary>
        /// The number of headwords; one headword may have several entries.
        /// </summary>
        public int TermCount { get { return IsReady ? Convert.ToInt32(scalar("SELECT COUNT(DISTINCT Simplified) FROM (" + getSelectSql() + ")")) : 0; } }

        public int EntryCount { get { return IsReady ? Convert.ToInt32(scalar("SELECT COUNT(*) FROM (" + getSelectSql() + ")")) : 0; } }

        public bool IsEmpty { get { return TermCount == 0; } }

        #endregion

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<NotifyEventArgs> NotifyReceived;
        public event ProgressChangedEventHandler ProgressChanged;

        protected void NotifyPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Tells listeners of an edited entry.
        /// </summary>
        protected virtual void onNotify(IEntry entry, int level)
        {
            NotifyReceived?.Invoke(this, new NotifyEventArgs { Level = level, Message = entry.Definition });
        }

        #endregion

        #region Template methods

        protected abstract void generateDefaultFields();
        /// <summary>WHERE clause of Lookup, over @prefix (the query followed by %).</summary>
        protected abstract string getSearchTermsWhere();
        /// <summary>WHERE clause of an exact headword match, over @term.</summary>
        protected abstract string getMatchTermWhere();
        /// <summary>Query for the headword after @term, whose first entry is @entryid.</summary>
        protected abstract string getNextTermCmd();
        /// <summary>Query for the headword before @term, whose first entry is @entryid.</summary>
        protected abstract string getPrevTermCmd();
        /// <summary>The tables a term's row is read from.</summary>
        protected abstract string getSubSelectTables();
        /// <summary>Order of Lookup's results.</summary>
        protected abstract string getSelectOrder();
        /// <summary>Order of browsing and export.</summary>
        protected abstract string getOrderBy();
        protected abstract IEntry createEntry();
        protected abstract void ResetTerm();
        protected abstract ITerm readToTerm(SQLiteDataReader rdr);
        protected abstract IEntry readToEntry(SQLiteDataReader rdr);

        /// <summary>
        /// The query a term's rows come from.
        /// </summary>
        protected virtual string getSelectSql()
        {
            return "SELECT Entries.*, Favorites.Starred, History.TimesSeen, History.FirstSeen, History.LastSeen FROM " + getSubSelectTables();
        }

        protected virtual void prePopulate() { }
        protected virtual void populate() { }
        protected virtual void postPopulate() { }

        protected IEntry createEntry(string traditional, string simplified, string pinyin, string definition)
        {
            IEntry entry = createEntry();
            entry.Definition = definition;
            var rated = entry as CE.CEHSKRatedEntry;
            if (rated != null)
            {
                rated.Traditional = traditional;
                rated.Simplified = simplified;
                rated.Pinyin = pinyin;
            }
            return entry;
        }

        /// <summary>
        /// Reports an edit to listeners; a removed entry at level 1.
        /// </summary>
        protected void mayAddEditNode(bool isRemoved, IEntry entry)
        {
            if (entry != null)
                onNotify(entry, isRemoved ? 1 : 0);
        }

        #endregion

        #region Init and Dispose

        /// <summary>
        /// Opens the database, creating its tables where missing (forceReset starts from an empty
        /// file), and fills the dictionary.
        /// </summary>
        public void Init(bool forceReset)
        {
            if (string.IsNullOrEmpty(DBPath))
                throw new MissingDictException();
            IsReady = false;
            if (forceReset && File.Exists(DBPath))
                File.Delete(DBPath);
            if (!File.Exists(DBPath))
                SQLiteConnection.CreateFile(DBPath);
            isInitializing = true;
            try
            {
                using (var stream = typeof(UserDict).Assembly.GetManifestResourceStream("Lanrera.Dict.UserDict.sql"))
                using (var reader = new StreamReader(stream))
                    execute(reader.ReadToEnd());
            }
            finally
            {
                isInitializing = false;
            }
            Fields.Clear();
            generateDefaultFields();
            ResetTerm();
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(0, null));
            prePopulate();
            populate();
            postPopulate();
            ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(100, null));
            IsReady = true;
        }

        public virtual void Dispose()
        {
            IsReady = false;
        }

        #endregion

        #region Look up and browse

        public Terms Select(int limit, int offset)
        {
            return query("1 = 1", getOrderBy(), limit, offset);
        }

        /// <summary>
        /// Terms whose headword starts with the query; an empty query finds none.
        /// </summary>
        public Terms Lookup(string query, int limit, int offset)
        {
            if (string.IsNullOrWhiteSpace(query))
                return new Terms();
            return this.query(getSearchTermsWhere(), getSelectOrder(), limit, offset, new SQLiteParameter("@prefix", query + "%"));
        }

        /// <summary>
        /// The longest headword that starts at pos, up to MaxMatchChars characters; terms gets every
        /// headword that starts there, longest first.
        /// </summary>
        public ITerm Scan(string text, int pos, out Terms terms)
        {
            terms = new Terms();
            for (int len = Math.Min(MaxMatchChars, text.Length - pos); len > 0; len--)
            {
                ITerm match = matchTerm(text.Substring(pos, len));
                if (match == null)
                    continue;
                match.Text = text;
                match.PosStart = pos;
                match.PosEnd = pos + len;
                terms.Add(match);
            }
            if (terms.Count > 0)
                return terms[0];
            return IsReturnUnmatchedOnScan && pos < text.Length ? unmatched(text, pos) : null;
        }

        /// <summary>
        /// Splits the text into its longest headwords, left to right; showAll adds every shorter
        /// headword found at each position as well.
        /// </summary>
        public Terms Annotate(string text, bool showAll)
        {
            var result = new Terms();
            int pos = 0;
            while (pos < text.Length)
            {
                Terms found;
                ITerm best = Scan(text, pos, out found);
                if (found.Count == 0)
                {
                    if (IsReturnUnmatchedOnAnnotate && best == null)
                        best = unmatched(text, pos);
                    if (best != null)
                        result.Add(best);
                    pos++;
                    continue;
                }
                foreach (ITerm term in found)
                    if (showAll || term == best)
                        result.Add(term);
                pos = best.PosEnd;
            }
            return result;
        }

        public ITerm GetNextTerm(ITerm term)
        {
            return neighbour(getNextTermCmd(), term);
        }

        public ITerm GetPrevTerm(ITerm term)
        {
            return neighbour(getPrevTermCmd(), term);
        }

        private ITerm neighbour(string cmd, ITerm term)
        {
            object headword = scalar(cmd, new SQLiteParameter("@entryid", term.TermId), new SQLiteParameter("@term", term.Term));
            return headword == null ? null : matchTerm((string)headword);
        }

        private ITerm matchTerm(string headword)
        {
            Terms found = query(getMatchTermWhere(), getOrderBy(), -1, 0, new SQLiteParameter("@term", headword));
            if (found.Count == 0)
                return null;
            found[0].Trigger = headword;
            return found[0];
        }

        private ITerm unmatched(string text, int pos)
        {
            string headword = text.Substring(pos, 1);
            return new BaseTerm { Term = headword, Trigger = headword, Text = text, PosStart = pos, PosEnd = pos + 1, Source = Name };
        }

        #endregion

        #region Favorites and history

        public Terms GetFavorites()
        {
            return query("Starred IS NOT NULL", "Starred DESC", -1, 0);
        }

        public bool ClearFavorites()
        {
            execute("DELETE FROM Favorites");
            return true;
        }

        public bool AddFavorite(ITerm term)
        {
            DateTime starred = DateTime.Now;
            execute("INSERT OR REPLACE INTO Favorites (Term, Starred) VALUES (@term, @starred)",
                new SQLiteParameter("@term", term.Term), new SQLiteParameter("@starred", starred));
            term.Starred = starred;
            return true;
        }

        public bool RemoveFavorite(ITerm term)
        {
            int removed = execute("DELETE FROM Favorites WHERE Term = @term", new SQLiteParameter("@term", term.Term));
            term.Starred = DateTime.MinValue;
            return removed > 0;
        }

        public bool AddFavorites(IEnumerable<ITerm> terms)
        {
            bool done = true;
            foreach (ITerm term in terms)
                done &= AddFavorite(term);
            return done;
        }

        public bool RemoveFavorites(IEnumerable<ITerm> terms)
        {
            bool done = true;
            foreach (ITerm term in terms)
                done &= RemoveFavorite(term);
            return done;
        }

        public Terms GetHistory()
        {
            return GetHistory(DateTime.MinValue);
        }

        /// <summary>
        /// Terms last seen at or after since, the latest first.
        /// </summary>
        public Terms GetHistory(DateTime since)
        {
            return query("LastSeen >= @since", "LastSeen DESC", -1, 0, new SQLiteParameter("@since", since));
        }

        public bool ClearHistory()
        {
            execute("DELETE FROM History");
            return true;
        }

        /// <summary>
        /// Counts one more sighting of the term.
        /// </summary>
        public bool AddHistory(ITerm term)
        {
            DateTime now = DateTime.Now;
            execute("INSERT OR IGNORE INTO History (Term, TimesSeen, FirstSeen, LastSeen) VALUES (@term, 0, @now, @now); " +
                "UPDATE History SET TimesSeen = TimesSeen + 1, LastSeen = @now WHERE Term = @term",
                new SQLiteParameter("@term", term.Term), new SQLiteParameter("@now", now));
            if (term.TimesSeen == 0)
                term.FirstSeen = now;
            term.TimesSeen++;
            term.LastSeen = now;
            return true;
        }

        public bool AddHistory(IEnumerable<ITerm> terms)
        {
            bool done = true;
            foreach (ITerm term in terms)
                done &= AddHistory(term);
            return done;
        }

        public bool RemoveHistory(ITerm term)
        {
            int removed = execute("DELETE FROM History WHERE Term = @term", new SQLiteParameter("@term", term.Term));
            term.TimesSeen = 0;
            return removed > 0;
        }

        #endregion

        #region Export

        /// <summary>
        /// Writes every entry to exportPath: CEDICT lines ("traditional simplified [pinyin]
        /// /definition/") for the cedict type, tab-separated columns for any other.
        /// </summary>
        protected void exportDict(string exportPath, string ceDataType)
        {
            bool isCedict = string.IsNullOrEmpty(ceDataType) || ceDataType == Constants.DictSource.CEDICT_TYPE;
            using (var writer = new StreamWriter(exportPath, false, new UTF8Encoding(false)))
            using (var dbcon = open())
            using (var cmd = new SQLiteCommand("SELECT Traditional, Simplified, Pinyin, Definition FROM Entries ORDER BY " + getOrderBy(), dbcon))
            using (var rdr = cmd.ExecuteReader())
            {
                while (rdr.Read())
                {
                    string traditional = rdr.GetString(0), simplified = rdr.GetString(1), pinyin = rdr.GetString(2), definition = rdr.GetString(3);
                    writer.WriteLine(isCedict
                        ? traditional + " " + simplified + " [" + pinyin + "] /" + definition + "/"
                        : traditional + "\t" + simplified + "\t" + pinyin + "\t" + definition);
                }
            }
        }

        #endregion

        #region Database

        /// <summary>
        /// A connection to the database, once Init has readied it.
        /// </summary>
        private SQLiteConnection open()
        {
            if (!IsReady && !isInitializing)
                throw new DictNotReadyException();
            var dbcon = new SQLiteConnection(ConnectionString);
            dbcon.Open();
            return dbcon;
        }

        private int execute(string sql, params SQLiteParameter[] parameters)
        {
            using (var dbcon = open())
            using (var cmd = new SQLiteCommand(sql, dbcon))
            {
                cmd.Parameters.AddRange(parameters);
                return cmd.ExecuteNonQuery();
            }
        }

        private object scalar(string sql, params SQLiteParameter[] parameters)
        {
            using (var dbcon = open())
            using (var cmd = new SQLiteCommand(sql, dbcon))
            {
                cmd.Parameters.AddRange(parameters);
                object value = cmd.ExecuteScalar();
                return value is DBNull ? null : value;
            }
        }

        /// <summary>
        /// Reads the rows that match where, in order, into terms: the rows of one headword become
        /// the entries of one term, numbered from 0 in that order. limit and offset count
        /// headwords, in the order of their first row; a limit of -1 reads all.
        /// </summary>
        private Terms query(string where, string orderBy, int limit, int offset, params SQLiteParameter[] parameters)
        {
            var terms = new Terms();
            var byHeadword = new Dictionary<string, ITerm>();
            string sql = "WITH Matches AS (SELECT *, ROW_NUMBER() OVER (ORDER BY " + orderBy + ") AS RowNumber FROM (" + getSelectSql() + ") WHERE " + where + "), "
                + "Headwords AS (SELECT Simplified AS Headword, MIN(RowNumber) AS FirstRow FROM Matches GROUP BY Simplified ORDER BY FirstRow LIMIT @limit OFFSET @offset) "
                + "SELECT Matches.* FROM Matches JOIN Headwords ON Matches.Simplified = Headwords.Headword ORDER BY RowNumber";
            using (var dbcon = open())
            using (var cmd = new SQLiteCommand(sql, dbcon))
            {
                cmd.Parameters.AddRange(parameters);
                cmd.Parameters.AddWithValue("@limit", limit);
                cmd.Parameters.AddWithValue("@offset", offset);
                using (var rdr = cmd.ExecuteReader())
                {
                    while (rdr.Read())
                    {
                        ITerm term = readToTerm(rdr);
                        ITerm known;
                        if (byHeadword.TryGetValue(term.Term, out known))
                            term = known;
                        else
                        {
                            byHeadword.Add(term.Term, term);
                            terms.Add(term);
                        }
                        IEntry entry = readToEntry(rdr);
                        entry.EntryId = term.Items.Count;
                        entry.Source = this;
                        var baseEntry = entry as BaseEntry;
                        if (baseEntry != null)
                            baseEntry.Term = term;
                        term.Items.Add(entry);
                    }
                }
            }
            return terms;
        }

        /// <summary>
        /// A date column of the current row; DateTime.MinValue where it is empty.
        /// </summary>
        protected static DateTime readDate(SQLiteDataReader rdr, string column)
        {
            int ordinal = rdr.GetOrdinal(column);
            return rdr.IsDBNull(ordinal) ? DateTime.MinValue : rdr.GetDateTime(ordinal);
        }

        #endregion
    }
}
