/*
 * Main window that scans a chosen folder and lists the size of each of its subfolders in a grid
 * bound to the shared Program.dataTable. The path comes from the text box, the folder dialog or a
 * drop. StartSizeCheck clears the table and the hash list, locks the inputs through
 * DisableButtons, and runs Func.StartDirSizeCheckASync with the current cancellation token. When
 * that task ends, a continuation posts EnableButtons to the UI thread, which unlocks the inputs,
 * resizes the columns, swaps in a fresh token and appends the elapsed time. The menu can cancel
 * the scan, save the table as CSV or resize the columns.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using YYProject.XXHash;

namespace dirsize_gui
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// The task of the scan in progress; EnableButtons reads its status to decide whether the
        /// scan has ended.
        /// </summary>
        private Task GetDirectorySizeMethod;

        private CancellationTokenSource CancelToken = new CancellationTokenSource();
        /// <summary>
        /// Set by DisableButtons at the start of each scan, and used by EnableButtons to report the
        /// elapsed time.
        /// </summary>
        private DateTime StartTime = DateTime.Now;
        public Form1()
        {
            InitializeComponent();
            // Program.Main adds the columns before constructing this form, so the grid binds to a
            // table that already has its schema.
            dataGridView1.DataSource = Program.dataTable;
        }

        private void ExecButton_Click(object sender, EventArgs e)
        {
            StartSizeCheck();
        }

        private void StartSizeCheck()
        {
            string DirPath;
            //入力されたパスが存在しないファイルであれば親ディレクトリを/存在しないディレクトリであれば空文字を
            if (File.Exists(PathTextBox.Text))
            {
                DirPath = Path.GetDirectoryName(PathTextBox.Text);
            }
            else if (Directory.Exists(PathTextBox.Text))
            {
                DirPath = PathTextBox.Text;
            }
            else
            {
                DirPath = "";
            }
            //入力されたパスに意味がなければエラーとして返す
            if (DirPath == "")
            {
                // Neither a file nor a folder exists at the typed path, so nothing is cleared or
                // started.
                MessageBox.Show("ディレクトリを指定してください");
                return;
            }
            //動作前の初期化諸々
            Program.dataTable.Rows.Clear();
            // Cleared on every scan, so a file counted in an earlier scan is counted again in this
            // one.
            Program.RedundantHashes.Clear();
            // This must run before the scan starts, because it replaces CancelToken and the new
            // token is the one handed to the scan.
            DisableButtons();
            // The scan starts on the UI thread and comes back to it after each await, so the rows
            // and the status text are set there; Func reads each entry on a thread pool thread, so
            // the UI stays responsive.
            GetDirectorySizeMethod = new Func<Task>(async () =>
            {
                //リターン値がfalseなら処理失敗
                if (!(await Func.StartDirSizeCheckASync(DirPath, toolStripStatusLabel1, CountHardLinkRadioButton.Checked, CancelToken.Token)))
                {
                    toolStripStatusLabel1.Text = DirPath + "　のサイズ情報の取得に失敗しました";
                    return;
                }
            })();
            // ContinueWith runs whether the scan finished, failed or was cancelled. BeginInvoke
            // moves EnableButtons back to the UI thread, because the continuation may run on a
            // pool thread.
            GetDirectorySizeMethod.ContinueWith(t => BeginInvoke(new Action(EnableButtons)));
        }






        private void DisableButtons()
        {
            {
                StartTime = DateTime.Now;
                // The old source is disposed and replaced, so a token cancelled in a previous scan
                // does not stop the new one.
                CancelToken.Dispose();
                CancelToken = new CancellationTokenSource();
                ExecButton.Enabled = false;
                PathTextBox.Enabled = false;
                DoNotAutoStartCheckBox.Enabled = false;
                SkipHardLinkRadioButton.Enabled = false;
                CountHardLinkRadioButton.Enabled = false;
                // Marquee shows activity without a percentage, since the number of entries is not
                // counted in advance.
                toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
                toolStripProgressBar1.Value = 0;
            }
        }



        private void EnableButtons()
        {
            // Before the first scan there is no task, and nothing to wait for.
            var MethodStatus = GetDirectorySizeMethod?.Status;
            Console.WriteLine("Wait処理");
            // Once the scan task has ended, its status is RanToCompletion, Faulted or Canceled.
            // All three fall to default and let the inputs be unlocked.
            switch (MethodStatus)
            {
                case TaskStatus.Created:
                case TaskStatus.Running:
                case TaskStatus.WaitingForChildrenToComplete:
                    GetDirectorySizeMethod.Start();
                    break;
                case TaskStatus.WaitingToRun:
                case TaskStatus.WaitingForActivation:
                    // The scan still runs and needs the UI thread to go on, so it is not waited
                    // for here; its continuation calls this method again when it ends.
                    return;
                default:
                    break;
            }
            Console.WriteLine("Wait処理完了");




            //ボタン等動かす処理
            {
                ExecButton.Enabled = true;
                PathTextBox.Enabled = true;
                DoNotAutoStartCheckBox.Enabled = true;
                SkipHardLinkRadioButton.Enabled = true;
                CountHardLinkRadioButton.Enabled = true;
                toolStripProgressBar1.Style = ProgressBarStyle.Blocks;
                toolStripProgressBar1.Value = 1;
                FixColumnWidth();
                // A fresh token here lets the cancel menu item work again; the next scan's
                // DisableButtons replaces it once more.
                CancelToken.Dispose();
                CancelToken = new CancellationTokenSource();
                GetDirectorySizeMethod?.Dispose();
                // The elapsed time is appended only once, so a later call does not add it twice.
                // For example, a 65-second scan ends in (走査時間00:01:05 followed by fractional
                // seconds).
                if (!toolStripStatusLabel1.Text.Contains("走査時間"))
                {
                    toolStripStatusLabel1.Text += String.Format("(走査時間{0})", DateTime.Now.Subtract(StartTime));
                }
            }
        }

        private async Task EnableButtonsAsync()
        {
            await Task.Run(() =>
            {
                var MethodStatus = GetDirectorySizeMethod.Status;
                switch (MethodStatus)
                {
                    case TaskStatus.Created:
                    case TaskStatus.Running:
                    case TaskStatus.WaitingForChildrenToComplete:
                        GetDirectorySizeMethod.Start();
                        break;
                    case TaskStatus.WaitingToRun:
                    case TaskStatus.WaitingForActivation:
                        GetDirectorySizeMethod.Wait();
                        break;
                    default:
                        break;
                }
                //ボタン等動かす処理
                ExecButton.Enabled = true;
                PathTextBox.Enabled = true;
                DoNotAutoStartCheckBox.Enabled = true;
                SkipHardLinkRadioButton.Enabled = true;
                CountHardLinkRadioButton.Enabled = true;
                toolStripProgressBar1.Style = ProgressBarStyle.Blocks;
                toolStripProgressBar1.Value = 1;
                FixColumnWidth();
                CancelToken.Dispose();
                CancelToken = new CancellationTokenSource();
                GetDirectorySizeMethod.Dispose();
                if (!toolStripStatusLabel1.Text.Contains("走査時間"))
                {
                    toolStripStatusLabel1.Text += String.Format("(走査時間{0})", DateTime.Now.Subtract(StartTime));
                }
            });
        }

        /// <summary>
        /// Resizes every column of the table to fit its current contents; called after each scan
        /// and from the options menu.
        /// </summary>
        private void FixColumnWidth()
        {
            //列サイズ調整
            for (int i = 0; i < Program.dataTable.Columns.Count; i++)
            {
                dataGridView1.AutoResizeColumn(i);
            }
        }



        private void DirRefButton_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                PathTextBox.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void Form1_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops are accepted; any other drag shows the no-drop cursor.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.All;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void Form1_DragDrop(object sender, DragEventArgs e)
        {
            string[] DragData = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first dropped item is used; if it is a file, StartSizeCheck resolves it to
            // its parent folder.
            PathTextBox.Text = DragData[0];
            if (!DoNotAutoStartCheckBox.Checked)
            {
                StartSizeCheck();
            }
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void 結果を保存SToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saving happens in saveFileDialog1_FileOk, which fires only when the user confirms a
            // file name.
            saveFileDialog1.ShowDialog();
        }

        private void 走査を中断するCToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!CancelToken.IsCancellationRequested)
            {
                // The scan stops at the next folder it enters, since GetSingleDirectorySizeASync
                // checks the token on entry. The status text is then replaced by the failure
                // message set in StartSizeCheck.
                CancelToken.Cancel();
                toolStripStatusLabel1.Text = "走査をキャンセル中です";
                // While the scan task is still awaiting, EnableButtons returns early, so the
                // inputs are actually unlocked by the continuation set in StartSizeCheck.
                EnableButtons();
            }
        }

        private void 終了XToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Dispose();
        }

        private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            CSV CsvObject = new CSV();
            // The header row is written, and any existing file at the chosen path is overwritten.
            CsvObject.ConvertDataTableToCsv(Program.dataTable, saveFileDialog1.FileName);
        }


        /// <summary>
        /// RedundantHashes is static, so it is cleared here as well as at the start of each scan.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            CancelToken.Dispose();
            Program.RedundantHashes.Clear();
            Program.dataTable.Dispose();
        }

        private void 列幅調整CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FixColumnWidth();
        }
    }
}
