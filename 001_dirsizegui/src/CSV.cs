/*
 * Writes a DataTable out as a CSV file: an optional header row of column captions, then one line
 * per row, with fields joined by commas. Each field passes through EncloseDoubleQuotesIfNeed. That
 * method checks NeedEncloseDoubleQuotes, and when it holds, EncloseDoubleQuotes doubles any inner
 * quotes and wraps the field in quotes.
 */
using System;
using System.Text;
using System.IO;
using System.Data;

namespace dirsize_gui
{
    internal class CSV
    {
        private static string NewLineChar = char.ConvertFromUtf32(0x000A);

        //メソッド
        public void ConvertDataTableToCsv(DataTable dt, string csvPath, bool writeHeader = true)
        {
            // UTF-8 without a byte order mark is used, and lines end with a lone LF rather than CR
            // LF.
            Encoding UTF8 = new UTF8Encoding(false);
            // append is false, so an existing file at csvPath is overwritten. using closes the
            // file even when a write fails.
            using StreamWriter sw = new StreamWriter(csvPath, false, UTF8)
            {
                NewLine = NewLineChar,
            };

            int colNum = dt.Columns.Count; //列Max数
            int maxIdx = colNum - 1;       // (index)
            if (writeHeader)
            {
                //見出し行
                for (int i = 0; i < colNum; i++)
                {
                    string field = dt.Columns[i].Caption;
                    field = EncloseDoubleQuotesIfNeed(field);
                    sw.Write(field);
                    // A comma goes after every field but the last, so a three-column table gives
                    // a,b,c with no trailing comma.
                    if (maxIdx > i)
                    {
                        sw.Write(',');
                    }
                }
                sw.WriteLine();
            }

            //データ行
            foreach (DataRow row in dt.Rows)
            {
                for (int i = 0; i < colNum; i++)
                {
                    // A DBNull cell becomes an empty string here.
                    string field = row[i].ToString();
                    field = EncloseDoubleQuotesIfNeed(field);
                    sw.Write(field);
                    if (maxIdx > i)
                    {
                        sw.Write(',');
                    }
                }
                sw.WriteLine();
            }

            sw.Close();
        }

        private string EncloseDoubleQuotesIfNeed(string field)
        {
            if (NeedEncloseDoubleQuotes(field))
            {
                return EncloseDoubleQuotes(field);
            }
            return field;
        }

        private string EncloseDoubleQuotes(string field)
        {
            // Example: He said "hi" becomes "He said ""hi""" once the outer quotes are added
            // below.
            if (field.IndexOf('"') > -1)
            {
                //"を""へ置換する。
                field = field.Replace("\"", "\"\"");
            }
            return "\"" + field + "\"";
        }

        /// <summary>
        /// Quoting is needed when a quote, comma, CR or LF appears anywhere, or a space or tab sits
        /// at either end, so those characters stay part of the field.
        /// </summary>
        private bool NeedEncloseDoubleQuotes(string field)
        {
            return field.IndexOf('"') > -1 ||
                field.IndexOf(',') > -1 ||
                field.IndexOf('\r') > -1 ||
                field.IndexOf('\n') > -1 ||
                field.StartsWith(" ") ||
                field.StartsWith("\t") ||
                field.EndsWith(" ") ||
                field.EndsWith("\t");
        }
    }
}
