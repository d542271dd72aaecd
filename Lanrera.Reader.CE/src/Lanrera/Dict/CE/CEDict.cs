/*
 * Adapts a shared user dictionary base to a Chinese-English SQLite table named Entries, with
 * traditional, simplified, pinyin and definition columns keyed by EntryID. Most overrides return
 * SQL fragments and a field layout that the base class composes into its own queries, and readers
 * that turn result rows into terms and entries. Each edit method opens its own connection, holds
 * IsUpdateLocked only while its statement runs, and sets IsEdictUpdated in a finally block on
 * every path. Export switches the view settings to a fixed state for one export and then puts the
 * previous values back.
 */
using System;
using System.Text;
using Lanrera.Common;
using Lanrera.Properties;
using System.IO;
using System.Data.SQLite;
using System.Reflection;

namespace Lanrera.Dict.CE
{
    public class CEDict : UserDict
    {
        /// <summary>
        /// Saves the current data, index and display types and the SimpChar flag so the finally
        /// block can restore them even if exportDict throws.
        /// </summary>
        public void Export(string exportPath)
        {
            DictIndexType oldIndexType = this.IndexType;
            DictDataType oldDataType = this.DataType;
            DictDisplayType oldDisplayType = this.DisplayType;
            bool oldSC = this.SimpChar;
            // Each switch is tried on its own and a refusal is ignored, so the export still runs
            // with whatever settings could be applied.
            try { this.SetDataType(DictDataType.Creative); } catch { }
            try { this.SetIndexType(DictIndexType.TermIndex); } catch { }
            try { this.SetDisplayType(DictDisplayType.Full); } catch { }
            try { this.SimpChar = false; } catch { }
            try
            {
                // The format comes from the CEDataType property; the two-argument overload lets a
                // caller pass a different one without touching the view settings.
                this.exportDict(exportPath, this.CEDataType);
            }
            finally
            {
                this.SetDataType(oldDataType);
                this.SetIndexType(oldIndexType);
                this.SetDisplayType(oldDisplayType);
                this.SimpChar = oldSC;
            }
        }

        public static void UpgradeSettings()
        {
            var prop = Settings.Default;
            // no need to upgrade if this is a release version or this version of settings has already been upgraded
            if (!Assembly.GetExecutingAssembly().GetName().Version.ToString().Contains("*") || prop.SettingsGuid == Lanrera.Properties.SettingsDefaults.Default[0, 0].ToString())
                return;
            // files
            try
            {
                // Copies the configured dictionary file into the user application folder under the
                // same file name, then points CEPath at the copy and stamps SettingsGuid so later
                // calls return early. File.Copy without overwrite throws if the target exists,
                // which skips the remaining steps, so nothing is saved.
                string destPath = Path.Combine(UserDictManager.GetUserAppPath(), Path.GetFileName(prop.CEPath));
                // When CEPath already equals the target path the copy is skipped, but the path and
                // GUID are still saved.
                if (prop.CEPath != destPath) System.IO.File.Copy(prop.CEPath, destPath);
                prop.CEPath = destPath;
                prop.SettingsGuid = Lanrera.Properties.SettingsDefaults.Default[0, 0].ToString();
                prop.Save();
            }
            catch (Exception ex)
            {
            }
        }

        public virtual void Export(string exportPath, string ceDataType)
        {
            this.exportDict(exportPath, ceDataType);
        }

        /// <summary>
        /// The third argument gives column positions 0 to 4; EntryID displays as an integer and the
        /// other four use the CE-specific display types.
        /// </summary>
        protected override void generateDefaultFields()
        {
            Fields.Add(new DictField(Constants.FieldName.ENTRYID, DictDisplayType.Integer, 0));
            Fields.Add(new DictField(Constants.FieldName.TRADITIONAL, DictDisplayType._CETraditional, 1));
            Fields.Add(new DictField(Constants.FieldName.SIMPLIFIED, DictDisplayType._CESimplified, 2));
            Fields.Add(new DictField(Constants.FieldName.PINYIN, DictDisplayType._CEPinyin, 3));
            Fields.Add(new DictField(Constants.FieldName.DEFINITION, DictDisplayType._CEDef, 4));
        }

        protected override string getSearchTermsWhere()
        {
            // Prefix search looks at one script column only, chosen by IsLookupTraditional; the
            // caller binds @prefix.
            return IsLookupTraditional ? "Traditional LIKE @prefix" : "Simplified LIKE @prefix";
        }

        protected override string getMatchTermWhere()
        {
            // Exact matching accepts either script, so a traditional headword finds its entry
            // whatever IsLookupTraditional says.
            return "Simplified = @term OR Traditional = @term";
        }

        protected override string getNextTermCmd()
        {
            // Moves forward in EntryID order and skips rows sharing the current simplified
            // headword, so adjacent entries for one word count as one step. For example, from
            // EntryID 10 where rows 11 and 12 share its headword, row 13's headword is returned.
            return "SELECT Simplified FROM (" + getSelectSql() + ") WHERE EntryID > @entryid AND Simplified <> @term ORDER BY EntryID LIMIT 1";
        }
        protected override string getPrevTermCmd()
        {
            // Mirror of the next-term query: the nearest smaller EntryID whose simplified headword
            // differs.
            return "SELECT Simplified FROM (" + getSelectSql() + ") WHERE EntryID < @entryid AND Simplified <> @term ORDER BY EntryID DESC LIMIT 1";
        }
        protected override string getSubSelectTables()
        {
            // Favorites and History are joined on the simplified form, so marks are keyed by
            // simplified headwords for both scripts; the left joins keep unmarked entries, leaving
            // those columns null.
            return "Entries LEFT JOIN Favorites ON Favorites.Term = Entries.Simplified LEFT JOIN History ON History.Term = Entries.Simplified";
        }

        protected override string getSelectOrder()
        {
            // Shorter headwords sort first, ties by EntryID; for example, a one-character entry
            // with EntryID 500 comes before a two-character entry with EntryID 3.
            return "length(Simplified), EntryID";
        }

        protected override string getOrderBy()
        {
            return "EntryID";
        }

        protected override IEntry createEntry()
        {
            return new CEHSKRatedEntry();
        }

        protected override void ResetTerm()
        {
        }

        /// <summary>
        /// A row's headword, shown in simplified or traditional form per SimpChar, and its
        /// favourite and history marks.
        /// </summary>
        protected override ITerm readToTerm(System.Data.SQLite.SQLiteDataReader rdr)
        {
            // Term is always the simplified form, the key the Favorites and History joins use;
            // integer columns come back from SQLite as long, hence the double casts, and a null
            // TimesSeen from the left join becomes 0.
            string simplified = (string)rdr[CEHSKRatedEntry.DB_SIMPLIFIED];
            return new CEHSKTerm
            {
                TermId = (int)(long)rdr["EntryID"],
                Term = simplified,
                Text = SimpChar ? simplified : (string)rdr[CEHSKRatedEntry.DB_TRADITIONAL],
                HSK = (int)(long)rdr[CEHSKRatedEntry.DB_HSK],
                Starred = readDate(rdr, "Starred"),
                TimesSeen = rdr["TimesSeen"] is DBNull ? 0 : (int)(long)rdr["TimesSeen"],
                FirstSeen = readDate(rdr, "FirstSeen"),
                LastSeen = readDate(rdr, "LastSeen"),
                Source = Name,
            };
        }

        /// <summary>
        /// Integer columns are read as long and narrowed to int; EntryID is stored as RowId so
        /// later edits can address the row.
        /// </summary>
        protected override IEntry readToEntry(System.Data.SQLite.SQLiteDataReader rdr)
        {
            return new CEHSKRatedEntry(
                (string)rdr[CEHSKRatedEntry.DB_TRADITIONAL],
                (string)rdr[CEHSKRatedEntry.DB_SIMPLIFIED],
                (string)rdr[BaseEntry.DB_PINYIN],
                (string)rdr[BaseEntry.DB_DEFINITION],
                (int)(long)rdr[CEHSKRatedEntry.DB_HSK],
                (bool)rdr[CEHSKTerm.DB_ISADULT],
                (string)rdr[CEHSKTerm.DB_REPLACEMENT]) { RowId = (int)(long)rdr["EntryID"] };
        }

        protected override void onNotify(IEntry entry, int level)
        {
        }

        /// <summary>
        /// Affects only prefix searches; exact matches always check both columns.
        /// </summary>
        public bool IsLookupTraditional { get; set; }

        public Boolean UpdateEntry(
            int entryid,
            String traditional,
            String simplified,
            String pinyin,
            String definition)
        {
            SQLiteConnection dbcon = new SQLiteConnection();
            Boolean isOpen = false;
            try
            {
                // Replaces the connection created at declaration; isOpen records whether the
                // finally block has to close it.
                dbcon = new SQLiteConnection(ConnectionString);
                dbcon.Open();
                isOpen = true;
                IsUpdateLocked = true;
                using (var cmd = new SQLiteCommand("UPDATE Entries SET Traditional = @traditional, Simplified = @simplified, Pinyin = @pinyin, Definition = @definition WHERE EntryID = @entryid", dbcon))
                {
                    cmd.Parameters.AddWithValue("@traditional", traditional);
                    cmd.Parameters.AddWithValue("@simplified", simplified);
                    cmd.Parameters.AddWithValue("@pinyin", pinyin);
                    cmd.Parameters.AddWithValue("@definition", definition);
                    cmd.Parameters.AddWithValue("@entryid", entryid);
                    // When no row has this EntryID the method returns false, and the finally block
                    // still runs.
                    if (cmd.ExecuteNonQuery() == 0)
                        return false;
                }
            }
            catch
            {
                // As in AddEntry, a database error gives false; the lock is still cleared and the
                // updated flag is still set.
                return false;
            }
            finally
            {
                IsUpdateLocked = false;
                if (isOpen) dbcon.Close();
                IsEdictUpdated = true;
            }
            return true;
        }

        public void DeleteEntry(int entryid)
        {
            var query = new System.Text.StringBuilder();
            query.Append("DELETE FROM Entries ");
            query.Append("WHERE EntryID = '").Append(entryid).Append("';");
            SQLiteConnection dbcon = new SQLiteConnection();
            SQLiteCommand cmd;
            SQLiteDataReader rdr;
            Boolean isOpen = false;
            try
            {
                dbcon = new SQLiteConnection(ConnectionString);
                dbcon.Open();
                isOpen = true;
                IsUpdateLocked = true;
                cmd = new SQLiteCommand(query.ToString(), dbcon);
                // The delete runs through a reader that is disposed at once; no rows are read and
                // the caller is not told whether any row was removed.
                rdr = cmd.ExecuteReader();
                rdr.Dispose();
            }
            catch
            {
                // Errors are swallowed; the finally block still clears the lock and sets the
                // updated flag.
                return;
            }
            finally
            {
                IsUpdateLocked = false;
                if (isOpen) dbcon.Close();
                IsEdictUpdated = true;
            }
        }

        public bool AddEntry(
            String traditional,
            String simplified,
            String pinyin,
            String definition)
        {
            var query = new System.Text.StringBuilder();
            query.Append("INSERT INTO Entries (Traditional,Simplified,Pinyin,Definition,MatchCount) ");
            // New rows start with a MatchCount of 0; EntryID is not supplied by this statement.
            query.Append("VALUES (@traditional,@simplified,@pinyin,@definition,'0')");
            SQLiteConnection dbcon = new SQLiteConnection();
            SQLiteCommand cmd;
            SQLiteDataReader rdr;
            Boolean isOpen = false;
            try
            {
                dbcon = new SQLiteConnection(ConnectionString);
                dbcon.Open();
                isOpen = true;
                IsUpdateLocked = true;
                cmd = new SQLiteCommand(query.ToString(), dbcon);
                cmd.Parameters.AddWithValue("@traditional", traditional);
                cmd.Parameters.AddWithValue("@simplified", simplified);
                cmd.Parameters.AddWithValue("@pinyin", pinyin);
                cmd.Parameters.AddWithValue("@definition", definition);
                rdr = cmd.ExecuteReader();
                rdr.Dispose();
                // Once IsEdictUpdated is already true, the method returns before mayAddEditNode,
                // so the entry is passed on only while the flag is still false.
                if (IsEdictUpdated)
                    return true;
                mayAddEditNode(false, this.createEntry(traditional, null, pinyin, definition));
            }
            catch
            {
                return false;
            }
            finally
            {
                IsUpdateLocked = false;
                if (isOpen) dbcon.Close();
                IsEdictUpdated = true;
            }
            return true;
        }

        protected override void populate() 
        {
        }

        public int MaxImportLen { get; set; }

        /// <summary>
        /// The base version accepts every row unchanged; definition is passed by ref so an override
        /// can rewrite it before the row is imported.
        /// </summary>
        protected virtual Boolean allowImport(
            String traditional,
            String simplified,
            String pinyin,
            ref String definition)
        {
            return true;
        }

        public string CEPath { get; set; }

        public string CEDataType { get; set; }
    }
}
