/*
 * Runs the Chinese-English dictionaries against a real SQLite file. Create gives each test the
 * same starting data, which the counts, paging and neighbour checks below rely on, and Execute
 * writes with raw SQL the columns the dictionary API does not set. Tests that open a database are
 * SkippableFacts that skip on processors other than x86 and x64; the definition-formatting and
 * Init tests need no file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Lanrera.Dict;
using Lanrera.Dict.CE;
using Lanrera.ViewModel;
using Xunit;

namespace Lanrera.Tests
{
    /// <summary>
    /// Each test builds a small dictionary from the shipped schema in a file of its own.
    /// </summary>
    public class DictTests : IDisposable
    {
        /// <summary>
        /// xUnit makes one instance per test, so each test gets its own file, which Dispose
        /// deletes.
        /// </summary>
        private readonly string path = Path.Combine(Path.GetTempPath(), "lanrera-dict-" + Guid.NewGuid().ToString("N") + ".db");

        public void Dispose()
        {
            // Pooled connections may still hold the file open; clearing them lets File.Delete
            // remove it.
            SQLiteConnection.ClearAllPools();
            File.Delete(path);
        }

        private static void SkipWithoutInterop()
        {
            // Skip.If marks the test skipped only inside a [SkippableFact]; in a plain [Fact] it
            // fails it.
            Skip.If(RuntimeInformation.OSArchitecture != Architecture.X64 && RuntimeInformation.OSArchitecture != Architecture.X86,
                "no served System.Data.SQLite package ships a native interop for " + RuntimeInformation.OSArchitecture);
        }

        private T Create<T>() where T : CEDict, new()
        {
            SkipWithoutInterop();
            var dict = new T { DBPath = path, Name = "test" };
            dict.Init(true);
            // Five entries under four headwords, since 中 is added with two readings: TermCount is
            // 4, EntryCount 5.
            Assert.True(dict.AddEntry("中國", "中国", "Zhong1 guo2", "China"));
            Assert.True(dict.AddEntry("中", "中", "zhong1", "middle"));
            Assert.True(dict.AddEntry("中", "中", "zhong4", "to hit"));
            Assert.True(dict.AddEntry("國", "国", "guo2", "country"));
            Assert.True(dict.AddEntry("人", "人", "ren2", "person"));
            return dict;
        }

        private void Execute(string sql)
        {
            using (var dbcon = new SQLiteConnection("Data Source=" + path))
            using (var cmd = new SQLiteCommand(sql, dbcon))
            {
                dbcon.Open();
                cmd.ExecuteNonQuery();
            }
        }

        [SkippableFact]
        public void LooksUpScansAndBrowses()
        {
            SkipWithoutInterop();
            var dict = new CEDict { DBPath = path };
            var progress = new List<int>();
            dict.ProgressChanged += (s, e) => progress.Add(e.ProgressPercentage);
            // Before Init, lookups and history calls throw DictNotReadyException; Init(true) then
            // creates an empty dictionary, reporting progress 0 and 100.
            Assert.Throws<DictNotReadyException>(() => dict.Lookup("中", 10, 0));
            Assert.Throws<DictNotReadyException>(() => dict.ClearHistory());
            dict.Init(true);
            Assert.Equal(new[] { 0, 100 }, progress);
            Assert.True(dict.IsEmpty);
            dict.Dispose();

            dict = Create<CEDict>();
            Assert.True(dict.IsOnAndReady);
            Assert.Equal(4, dict.TermCount);
            Assert.Equal(5, dict.EntryCount);

            var found = dict.Lookup("中", 10, 0);
            // Lookup matches headwords starting with the query, here 中 before 中国, each under its
            // simplified form; DisplayDef numbers a headword's definitions from 1.
            Assert.Equal(new[] { "中", "中国" }, found.Select(t => t.Term));
            Assert.Equal(new[] { "middle", "to hit" }, found[0].Items.Select(e => e.Definition));
            Assert.Equal(new[] { "1. middle", "2. to hit" }, found[0].Items.Cast<BaseEntry>().Select(e => e.DisplayDef));
            Assert.Equal("1. China", ((BaseEntry)found[1].Items.Single()).DisplayDef);
            Assert.Empty(dict.Lookup("", 10, 0));
            Assert.Empty(dict.Lookup("猫", 10, 0));
            dict.IsLookupTraditional = true;
            // IsLookupTraditional matches the query against the traditional form; the result is
            // still reported in simplified form.
            Assert.Equal(new[] { "中国" }, dict.Lookup("中國", 10, 0).Select(t => t.Term));

            // Paging counts headwords, each with all its entries.
            Assert.Equal(new[] { "国", "人" }, dict.Select(2, 2).Select(t => t.Term));
            // Select takes a count then an offset over headwords in the order Create added them,
            // 中国, 中, 国, 人, so offset 1 with count 1 gives 中 with both its entries.
            Assert.Equal(new[] { "middle", "to hit" }, dict.Select(1, 1).Single().Items.Select(e => e.Definition));

            Terms terms;
            // Scanning from index 2, the longest match 中国 spans PosStart 2 to the exclusive PosEnd
            // 4, and terms holds both matches there, longest first; at index 0 nothing matches,
            // giving null and an empty terms.
            var best = dict.Scan("我是中國人", 2, out terms);
            Assert.Equal("中国", best.Term);
            Assert.Equal(2, best.PosStart);
            Assert.Equal(4, best.PosEnd);
            Assert.Equal(new[] { "中国", "中" }, terms.Select(t => t.Term));
            Assert.Null(dict.Scan("我是中國人", 0, out terms));
            Assert.Empty(terms);

            // Annotate takes the longest match at each point and skips unmatched characters; true
            // adds the shorter matches, and IsReturnUnmatchedOnAnnotate returns unmatched
            // characters as terms of their own.
            Assert.Equal(new[] { "中国", "人" }, dict.Annotate("我是中國人", false).Select(t => t.Term));
            Assert.Equal(new[] { "中国", "中", "人" }, dict.Annotate("我是中國人", true).Select(t => t.Term));
            dict.IsReturnUnmatchedOnAnnotate = true;
            Assert.Equal(new[] { "我", "是", "中国", "人" }, dict.Annotate("我是中國人", false).Select(t => t.Term));

            var middle = dict.Lookup("中", 1, 0).Single();
            Assert.Equal(2, middle.Items.Count);
            // Neighbours follow Select's order; the first headword has no previous term.
            Assert.Equal("国", dict.GetNextTerm(middle).Term);
            Assert.Equal("中国", dict.GetPrevTerm(middle).Term);
            Assert.Null(dict.GetPrevTerm(dict.GetPrevTerm(middle)));
        }

        [SkippableFact]
        public void KeepsFavoritesAndHistory()
        {
            var dict = Create<CEDict>();
            var china = dict.Lookup("中国", 1, 0)[0];
            var person = dict.Lookup("人", 1, 0)[0];
            Assert.False(china.IsFavorite);

            // AddFavorites also flags the objects passed, and a fresh Lookup reads the flag back
            // from the database; the check sorts both sides, so it does not rely on GetFavorites'
            // order.
            Assert.True(dict.AddFavorites(new[] { china, person }));
            Assert.True(china.IsFavorite);
            Assert.Equal(new[] { "人", "中国" }.OrderBy(t => t), dict.GetFavorites().Select(t => t.Term).OrderBy(t => t));
            Assert.True(dict.Lookup("中国", 1, 0)[0].IsFavorite);
            Assert.True(dict.RemoveFavorite(person));
            Assert.False(dict.RemoveFavorite(person));
            Assert.Equal(new[] { "中国" }, dict.GetFavorites().Select(t => t.Term));
            Assert.True(dict.RemoveFavorites(new[] { china }));
            Assert.True(dict.AddFavorite(person));
            Assert.True(dict.ClearFavorites());
            Assert.Empty(dict.GetFavorites());

            // A minute before the calls below, so every history row they write falls after it.
            var before = DateTime.Now.AddMinutes(-1);
            Assert.True(dict.AddHistory(china));
            Assert.True(dict.AddHistory(new[] { china, person }));
            var seen = dict.GetHistory();
            // 中国, added twice, is one history term with TimesSeen 2; GetHistory(since) keeps only
            // terms seen after that time.
            Assert.Equal(2, seen.Single(t => t.Term == "中国").TimesSeen);
            Assert.True(seen.All(t => t.IsSeen));
            Assert.Equal(2, dict.GetHistory(before).Count);
            Assert.Empty(dict.GetHistory(DateTime.Now.AddMinutes(1)));
            Assert.True(dict.RemoveHistory(person));
            Assert.Equal(new[] { "中国" }, dict.GetHistory().Select(t => t.Term));
            Assert.True(dict.ClearHistory());
            Assert.Empty(dict.GetHistory());
        }

        [SkippableFact]
        public void EditsTheUserDictionary()
        {
            var dict = Create<CEDict>();
            var person = (CEHSKRatedEntry)dict.Lookup("人", 1, 0)[0].Items[0];
            // UpdateEntry finds the entry by RowId; an unknown RowId or a null traditional form
            // gives false instead.
            Assert.True(dict.UpdateEntry(person.RowId, "人", "人", "ren2", "human being"));
            Assert.Equal("human being", dict.Lookup("人", 1, 0)[0].Items[0].Definition);
            Assert.False(dict.UpdateEntry(999, "貓", "猫", "mao1", "cat"));
            Assert.False(dict.UpdateEntry(person.RowId, null, "人", "ren2", "person"));
            Assert.False(dict.IsUpdateLocked);

            dict.DeleteEntry(person.RowId);
            Assert.Empty(dict.Lookup("人", 1, 0));
            Assert.True(dict.IsEdictUpdated);
            Assert.False(dict.IsUpdateLocked);

            // With the database in a missing directory, AddEntry returns false rather than
            // throwing.
            dict.DBPath = Path.Combine(path + ".missing", "no.db");
            Assert.False(dict.AddEntry("貓", "猫", "mao1", "cat"));
        }

        [SkippableFact]
        public void ExportsEveryEntry()
        {
            var dict = Create<CEDict>();
            var exported = path + ".u8";
            try
            {
                dict.SimpChar = true;
                dict.Export(exported);
                var lines = File.ReadAllLines(exported);
                Assert.Equal(5, lines.Length);
                // Each entry becomes one line: traditional, simplified, [pinyin], /definition/;
                // Export leaves SimpChar as set.
                Assert.Equal("中國 中国 [Zhong1 guo2] /China/", lines[0]);
                Assert.True(dict.SimpChar);
                Assert.Equal(DictDataType.Boolean, dict.DataType);

                dict.Export(exported, "tsv");
                // tsv puts the same four fields between tabs; the last line is the last entry
                // added.
                Assert.Equal("人\t人\tren2\tperson", File.ReadAllLines(exported)[4]);
            }
            finally
            {
                File.Delete(exported);
            }
        }

        [SkippableFact]
        public void RatedAndBigramDictionariesReadTheirColumns()
        {
            var rated = Create<CEHSKRatedDict>();
            Assert.True(rated.AddEntry("學生", "学生", "xue2 sheng5", "student"));
            Assert.True(rated.AddEntry("先生", "先生", "xian1 sheng5", "mister"));
            // Rating columns are set straight in SQL: 中国, 人 and 学生 get an HSK level, 先生 only a
            // bigram frequency.
            Execute("UPDATE Entries SET HSK = 1, IsAdult = 1, Replacement = '華', BigramFreq = 42, MutualInfo = 3.5 WHERE Simplified = '中国'");
            Execute("UPDATE Entries SET HSK = 2 WHERE Simplified = '人'");
            Execute("UPDATE Entries SET HSK = 1, BigramFreq = 120 WHERE Simplified = '学生'");
            Execute("UPDATE Entries SET BigramFreq = 300 WHERE Simplified = '先生'");
            var terms = rated.Select(10, 0);
            // Only entries with an HSK level are listed, so 中, 国 and 先生 are left out.
            Assert.Equal(new[] { "中国", "人", "学生" }, terms.Select(t => t.Term));
            Assert.Equal(new[] { "HSK 1", "HSK 2", "HSK 1" }, terms.Cast<CEHSKTerm>().Select(t => t.DispHSK));
            var entry = (CEHSKRatedEntry)terms[0].Items[0];
            Assert.True(entry.IsAdult);
            Assert.Equal("華", entry.Replacement);
            // Counts and neighbours keep to the rated words: 中 and 国 lie between 中国 and 人.
            Assert.Equal(3, rated.TermCount);
            Assert.Equal(3, rated.EntryCount);
            Assert.Equal("人", rated.GetNextTerm(terms[0]).Term);
            Assert.Equal("中国", rated.GetPrevTerm(terms[1]).Term);

            var bigrams = new CEHSKRBigramDict { DBPath = path };
            bigrams.Init(false);
            var listed = bigrams.Select(10, 0);
            // Listed are entries with both an HSK level and a bigram frequency, highest first: 学生
            // (120), then 中国 (42); 先生 has 300 but no level.
            Assert.Equal(new[] { "学生", "中国" }, listed.Select(t => t.Term));
            var bigram = (CEHSKRBigramEntry)listed[1].Items.Single();
            Assert.Equal(42, bigram.BigramFreq);
            Assert.Equal(3.5f, bigram.MutualInfo);
            Assert.True(bigrams.IsSortByBigramFreq);
        }

        [Fact]
        public void EntriesFormatTheirDefinitions()
        {
            var entry = new BaseEntry { EntryId = 1, Definition = "<b>to go</b> {qu4}" };
            // Tags are stripped and the braced part dropped; EntryId 1 is shown as number 2.
            Assert.Equal("2. to go", entry.DisplayDef);
            Assert.Equal(entry.DisplayDef, entry.NumberedDef);
            // EditDef drops the tags and the space before the braces but keeps the braces;
            // ExportDef is the raw text.
            Assert.Equal("to go{qu4}", entry.EditDef);
            Assert.Equal(entry.Definition, entry.ExportDef);
            Assert.Equal("to go", entry.RubyDef);
            Assert.Equal("to go{qu4}", BaseEntry.CleanRubyDef(entry.Definition));
            // NumberedTranslation is null until TranslatedDef is set, then numbered like
            // DisplayDef with tags stripped.
            Assert.Null(entry.NumberedTranslation);
            entry.TranslatedDef = "<i>gehen</i>";
            Assert.Equal("2. gehen", entry.NumberedTranslation);

            var tracker = new IsAddNumbersToDefTracker();
            // Switching numbering off on a new tracker changes this entry's DisplayDef, so the
            // setting is shared; finally turns it back on for the other tests.
            tracker.IsAddNumbers = false;
            try
            {
                Assert.Equal("to go", entry.DisplayDef);
            }
            finally
            {
                tracker.IsAddNumbers = true;
            }
        }

        [Fact]
        public void InitNeedsADatabasePathAndUpgradeLeavesAReleaseAlone()
        {
            // Init without a DBPath throws MissingDictException; UpgradeSettings leaves the saved
            // CEPath as it was.
            Assert.Throws<MissingDictException>(() => new CEDict().Init(false));
            var before = Lanrera.Properties.Settings.Default.CEPath;
            CEDict.UpgradeSettings();
            Assert.Equal(before, Lanrera.Properties.Settings.Default.CEPath);
        }
    }
}
