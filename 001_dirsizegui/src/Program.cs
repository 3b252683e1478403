/*
 * Entry point. It builds the six columns of the shared result table, then runs Form1 with console
 * output sent to Stream.Null, so Console.WriteLine calls in the form are discarded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace dirsize_gui
{
    static class Program
    {
		/// <summary>
		/// Content hashes of files already counted in count-once mode. They are shared across all
		/// folders of one scan.
		/// </summary>
		public static List<byte[]> RedundantHashes = new List<byte[]>();
		/// <summary>
		/// Shared by Form1, which binds and clears it, Func, which adds rows, and the CSV export.
		/// </summary>
		internal static DataTable dataTable = new DataTable("dir_size");
        internal static char BaseUnit = ' ';
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //表を作る
            dataTable.Columns.Add("パス", typeof(string));
            dataTable.Columns.Add("サイズ(TiB)", typeof(double));
            dataTable.Columns.Add("サイズ(GiB)", typeof(double));
            dataTable.Columns.Add("サイズ(MiB)", typeof(double));
            dataTable.Columns.Add("サイズ(KiB)", typeof(double));
            dataTable.Columns.Add("サイズ(Byte)", typeof(long));
            using (var FormObject = new Form1()) {
                using (File.OpenWrite(Path.Combine(Path.GetTempPath(), "DebugLog.txt"))) {
                    using (StreamWriter sw = new StreamWriter(Stream.Null)) {
                        sw.AutoFlush = true;
                        Console.SetOut(sw);
                        Application.Run(FormObject);
                    }
                }
            }
        }

    }
}
