using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using dirsize_gui;
using Xunit;

namespace Tests
{
    public class DirSizeTests
    {
        private readonly string Root = Run.NewFolder();

        public DirSizeTests()
        {
            // The table as Program.Main sets it up.
            if (Program.dataTable.Columns.Count == 0)
            {
                Program.dataTable.Columns.Add("パス", typeof(string));
                Program.dataTable.Columns.Add("サイズ(TiB)", typeof(double));
                Program.dataTable.Columns.Add("サイズ(GiB)", typeof(double));
                Program.dataTable.Columns.Add("サイズ(MiB)", typeof(double));
                Program.dataTable.Columns.Add("サイズ(KiB)", typeof(double));
                Program.dataTable.Columns.Add("サイズ(Byte)", typeof(long));
            }
            Program.dataTable.Rows.Clear();
            Program.RedundantHashes.Clear();
        }

        private string Folder(params string[] names)
        {
            string path = Path.Combine(new[] { Root }.Concat(names).ToArray());
            Directory.CreateDirectory(path);
            return path;
        }

        private static string WriteFile(string folder, string name, int length)
        {
            string path = Path.Combine(folder, name);
            File.WriteAllBytes(path, Enumerable.Repeat((byte)'x', length).ToArray());
            return path;
        }

        private static void Link(string target, string folder, string name)
        {
            using (var ln = System.Diagnostics.Process.Start("ln", "-s \"" + target + "\" \"" + Path.Combine(folder, name) + "\""))
            {
                ln.WaitForExit();
            }
        }

        private long[] ScanSizes(bool CountHardLinkAtOnce)
        {
            Assert.True(Func.StartDirSizeCheckASync(Root, null, CountHardLinkAtOnce).Result);
            return Sizes();
        }

        private static long[] Sizes()
        {
            return Program.dataTable.Rows.Cast<DataRow>().OrderBy(r => (string)r[0]).Select(r => (long)r["サイズ(Byte)"]).ToArray();
        }

        [Fact]
        public void ListsEachSubfolderWithItsSizeSkippingNamedFoldersAndLinks()
        {
            string outside = WriteFile(Folder("outside"), "a.bin", 4096);
            WriteFile(Root, "top.bin", 10);
            WriteFile(Folder("b", "deep"), "c.bin", 1536);
            WriteFile(Folder("b"), "d.bin", 512);
            WriteFile(Folder("System Volume Information"), "e.bin", 10);
            Link(outside, Folder("c"), "link.bin");

            // b, c (its link left out), outside, System Volume Information.
            Assert.Equal(new long[] { 2048, 0, 4096, -1 }, ScanSizes(false));
            DataRow b = Program.dataTable.Rows.Cast<DataRow>().Single(r => (string)r[0] == Path.Combine(Root, "b"));
            Assert.Equal(2.0, b["サイズ(KiB)"]);
            Assert.Equal(0.0, b["サイズ(MiB)"]);
        }

        [Fact]
        public void CountsLinkedFilesOfTheSameContentOnce()
        {
            string outside = Folder("outside");
            Link(WriteFile(outside, "a.bin", 4096), Folder("links"), "1.bin");
            Link(WriteFile(outside, "b.bin", 4096), Folder("links"), "2.bin");
            Link(WriteFile(outside, "c.bin", 100), Folder("links"), "3.bin");

            // links: a.bin and b.bin once, c.bin; outside: the three files themselves.
            Assert.Equal(new long[] { 4096 + 100, 4096 + 4096 + 100 }, ScanSizes(true));
        }

        [Fact]
        public async Task CancelStopsTheScanInsideNestedFolders()
        {
            for (int i = 0; i < 200; i++)
            {
                WriteFile(Folder("a", i.ToString()), "f.bin", 1);
            }
            using (var Cancel = new CancellationTokenSource())
            {
                Task<bool> Scan = Func.StartDirSizeCheckASync(Root, null, false, Cancel.Token);
                Cancel.Cancel();
                Assert.False(await Scan);
            }
            Assert.Empty(Program.dataTable.Rows);
        }

        /// <summary>
        /// The window on a thread of its own that pumps its messages, with cross-thread checks on:
        /// cancel before any scan, the same folder twice in count-once mode, then a scan cancelled
        /// midway, which must not block the window.
        /// </summary>
        [Fact]
        public void WindowScansAgainAndCancels()
        {
            string outside = Folder("outside");
            Link(WriteFile(outside, "a.bin", 4096), Folder("links"), "1.bin");
            Link(WriteFile(outside, "b.bin", 4096), Folder("links"), "2.bin");
            Exception Failure = null;
            var Window = new Thread(() =>
            {
                try
                {
                    Control.CheckForIllegalCrossThreadCalls = true;
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    using (var Form = new Form1())
                    {
                        Form.Show();
                        var Exec = (Button)Form.Controls.Find("ExecButton", true)[0];
                        var Menu = (MenuStrip)Form.Controls.Find("menuStrip1", true)[0];
                        Action Cancel = ((ToolStripMenuItem)Menu.Items["ファイルFToolStripMenuItem"]).DropDownItems["走査を中断するCToolStripMenuItem"].PerformClick;
                        var Status = ((StatusStrip)Form.Controls.Find("statusStrip1", true)[0]).Items[1];
                        // The inputs are unlocked and the time is appended last, in the same call.
                        Action WaitForEnd = () => { while (!Exec.Enabled || !Status.Text.Contains("走査時間")) { Application.DoEvents(); } };
                        Cancel();
                        Form.Controls.Find("PathTextBox", true)[0].Text = Root;
                        ((RadioButton)Form.Controls.Find("CountHardLinkRadioButton", true)[0]).Checked = true;
                        for (int i = 0; i < 2; i++)
                        {
                            Exec.PerformClick();
                            WaitForEnd();
                            Assert.Equal(new long[] { 4096, 8192 }, Sizes());
                        }
                        // The third scan is cancelled once its first row is in, while it still has a
                        // folder to go.
                        DataRowChangeEventHandler CancelOnRow = (s, e) => Cancel();
                        Program.dataTable.RowChanged += CancelOnRow;
                        try
                        {
                            Exec.PerformClick();
                            WaitForEnd();
                        }
                        finally
                        {
                            Program.dataTable.RowChanged -= CancelOnRow;
                        }
                        Assert.StartsWith(Root + "　のサイズ情報の取得に失敗しました(走査時間", Status.Text, StringComparison.Ordinal);
                        Form.Close();
                    }
                }
                catch (Exception e)
                {
                    Failure = e;
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }
            }) { IsBackground = true };
            Window.Start();
            Assert.True(Window.Join(60000), "the window hangs");
            Assert.Null(Failure);
        }

        [Fact]
        public void CsvQuotesOnlyTheFieldsThatNeedIt()
        {
            var table = new DataTable();
            table.Columns.Add("パス");
            table.Columns.Add("a,b");
            table.Columns.Add("c");
            table.Rows.Add("plain", "say \"hi\"", " lead");
            string path = Path.Combine(Root, "out.csv");

            new CSV().ConvertDataTableToCsv(table, path);

            Assert.Equal("パス,\"a,b\",c\nplain,\"say \"\"hi\"\"\",\" lead\"\n", File.ReadAllText(path));
        }
    }
}
