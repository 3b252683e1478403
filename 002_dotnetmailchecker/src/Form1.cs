using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace dotnetmailchecker
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// ステータスバーに出す現在時刻
        /// </summary>
        public static string NowTime { get { return DateTime.Now.ToString(); } }

        public Form1()
        {
            InitializeComponent();
            Icon = new Icon(Program.IconFilePath);
            toolStripStatusLabel1.Text = Program.DefaultStatusBarString;
            //設定ファイルが読めてログインできたなら最小化して確認開始
            if (!Program.OpenSettingWindow)
            {
                WindowState = FormWindowState.Minimized;
                StartCheck();
            }
        }

        /// <summary>
        /// 入力された設定をパスワードを暗号化して保存し、読み直して確認を始める
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            MailCheck Settings = new MailCheck(UserIDTextBox.Text, ServerAddressTextBox.Text, (ushort)PortNumericUpDown.Value, (int)SpanTimeNumericUpDown.Value, IMAPRadioButton.Checked ? Protocol.IMAP : Protocol.POP);
            Settings.SetIVAndSalt();
            Settings.Password = PasswordTextBox.Text;
            File.WriteAllText(Program.SettingFilePath, Settings.JsonSerialize());
            if (Program.TryReadSettingFile())
            {
                StartCheck();
            }
            else
            {
                toolStripStatusLabel1.Text = Program.DefaultStatusBarString;
            }
        }

        private void StartCheck()
        {
            timer1.Interval = Program.ServerSettings.SpanTime;
            timer1.Start();
            CheckMail();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            CheckMail();
        }

        /// <summary>
        /// 未読件数を表示し、未読があれば最初の未読メールを通知する。失敗しても次の確認は続ける
        /// </summary>
        internal void CheckMail()
        {
            try
            {
                (int UnreadNumber, string Subject, string From) = Program.ServerSettings.GetUnreadNumberAndFirstMessage();
                UnreadLabel.Text = $"未読件数:{UnreadNumber}";
                toolStripStatusLabel1.Text = NowTime + $":未読メールは{UnreadNumber}件です。";
                if (UnreadNumber > 0)
                {
                    Toast.Notificate(Subject, From);
                }
            }
            catch (Exception ex)
            {
                toolStripStatusLabel1.Text = NowTime + ":メールの確認に失敗しました。" + ex.Message;
            }
        }
    }
}
