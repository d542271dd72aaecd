using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using ExcelDataReader;

namespace ValraDor.Common
{
    public abstract partial class SpreadsheetReader
    {
        /// <summary>
        /// The hook through which a format opens its workbook: a reader of its sheets and cells.
        /// </summary>
        protected abstract IExcelDataReader OpenWorkbook(Stream inputStream);

        /// <summary>
        /// The first row of a sheet that holds a record: the one after the header row, if any.
        /// </summary>
        private int FirstRecordRow
        {
            get { return userSettings.hasHeaders ? 1 : 0; }
        }

        /// <summary>
        /// Reads every sheet into a grid of cell text, values as the workbook stores them, written
        /// in the invariant culture (dates as yyyy-MM-ddTHH:mm:ss).
        /// </summary>
        private void Load(Stream inputStream)
        {
            userSettings = new UserSettings();
            userSettings.SettingChanged += SettingChangedHandler;
            var sheets = new List<string[,]>();
            var names = new List<string>();
            using (IExcelDataReader excel = OpenWorkbook(inputStream))
            {
                do
                {
                    names.Add(excel.Name);
                    var rows = new List<object[]>();
                    while (excel.Read())
                    {
                        var row = new object[excel.FieldCount];
                        for (int c = 0; c < row.Length; c++)
                            row[c] = excel.GetValue(c);
                        rows.Add(row);
                    }
                    int width = rows.Count == 0 ? 0 : excel.FieldCount;
                    var grid = new string[rows.Count, width];
                    for (int r = 0; r < rows.Count; r++)
                        for (int c = 0; c < width && c < rows[r].Length; c++)
                            grid[r, c] = Text(rows[r][c]);
                    sheets.Add(grid);
                }
                while (excel.NextResult());
            }
            wkBook = new Workbook { Sheets = sheets.ToArray(), SheetNames = names.ToArray(), Count = sheets.Count };
            SelectSheet(0);
        }

        private static string Text(object value)
        {
            if (value == null)
                return null;
            if (value is DateTime)
                return ((DateTime)value).ToString("s", CultureInfo.InvariantCulture);
            var formattable = value as IFormattable;
            return formattable != null ? formattable.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        /// <summary>
        /// Makes the sheet current, takes its header row and starts before its first record.
        /// </summary>
        private void SelectSheet(int index)
        {
            sheetIndex = index;
            table = null;
            var headers = new string[ColumnCount];
            if (userSettings.hasHeaders && wkBook.Sheets[index].GetLength(0) > 0)
                for (int c = 0; c < headers.Length; c++)
                    headers[c] = wkBook.Sheets[index][0, c];
            SetHeaders(headers);
            Reset();
        }

        private void SetHeaders(string[] names)
        {
            var lookup = new HeaderLookup { Names = names ?? new string[0], Indexes = new Hashtable() };
            lookup.Length = lookup.Names.Length;
            for (int i = 0; i < lookup.Length; i++)
            {
                string key = lookup.Names[i];
                if (key != null && !userSettings.caseSensitive)
                    key = key.ToLowerInvariant();
                if (key != null && !lookup.Indexes.ContainsKey(key))
                    lookup.Indexes[key] = i;
            }
            headerLookup = lookup;
            table = null;
        }

        private sealed class Workbook : WorkbookBase
        {
        }
    }
}
