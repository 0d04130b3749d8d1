using System;
using System.Data;
using System.IO;
using ExcelDataReader;
using Microsoft.VisualBasic.FileIO;

namespace MulticastTV
{
    /// <summary>
    /// Reads a channel list in the spreadsheet layout that ExportToCSV writes (Channel, Name,
    /// Locked, Group, Language, Ip) from an .xls sheet or a .csv file into the import table of
    /// Import.array. Language and Ip become one "language+address" entry of the Ip array.
    /// </summary>
    class ImportFromExcel
    {
        private string file;

        public ImportFromExcel(string file)
        {
            this.file = file;
        }

        /// <summary>
        /// Reads the first sheet; header tells whether its first row holds column names.
        /// </summary>
        public DataTable ConvertToDatatable(DataTable dt, bool header)
        {
            using (FileStream stream = File.Open(file, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                bool first = header;
                while (reader.Read())
                {
                    if (first) { first = false; continue; }
                    string[] fields = new string[6];
                    for (int i = 0; i < 6 && i < reader.FieldCount; i++)
                        fields[i] = Convert.ToString(reader.GetValue(i));
                    addRow(dt, fields);
                }
            }
            return dt;
        }

        public DataTable fromCsv(string file, DataTable dt)
        {
            using (TextFieldParser parser = new TextFieldParser(file))
            {
                parser.SetDelimiters(",");
                parser.HasFieldsEnclosedInQuotes = true;
                // The first line holds the column names.
                parser.ReadFields();
                while (!parser.EndOfData)
                {
                    string[] fields = parser.ReadFields();
                    if (fields.Length >= 6)
                        addRow(dt, fields);
                }
            }
            return dt;
        }

        /// <summary>
        /// Rows without a channel number are skipped.
        /// </summary>
        private static void addRow(DataTable dt, string[] f)
        {
            int chan;
            if (!Int32.TryParse(f[0], out chan))
                return;
            dt.Rows.Add(new object[] { chan, f[1], f[3], f[2], new string[] { f[4] + "+" + f[5] } });
        }
    }
}
