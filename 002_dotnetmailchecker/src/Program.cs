using System;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;

namespace dotnetmailchecker
{
    static class Program
    {
        public static MailCheck ServerSettings { get; internal set; }
        public static readonly string SettingFilePath = $@"{Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)}\settings.json";
        public static readonly string LogoSvgFilePath = $@"{Path.GetTempPath()}\icon.svg";
        public static readonly string IconFilePath = $@"{Path.GetTempPath()}\icon.ico";
        public static bool OpenSettingWindow { get; private set; } = true;

        public static string DefaultStatusBarString { get; private set; }
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if(!File.Exists(IconFilePath))
            {
                using(Stream Writefile = new FileInfo(IconFilePath).OpenWrite())
                {
                    Properties.Resources.logo1.Save(Writefile);
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            TryReadSettingFile();
            Application.Run(new Form1());
        }


        internal static bool TryReadSettingFile()
        {
            if (File.Exists(SettingFilePath)) {
                try
                {
                    ServerSettings = JsonConvert.DeserializeObject<MailCheck>(File.ReadAllText(SettingFilePath));
                    bool IsAccessible = MailCheck.TryAccess(ServerSettings);
                    if (IsAccessible) { 
                        OpenSettingWindow = ServerSettings.OpenSettingWindow;
                        DefaultStatusBarString = Form1.NowTime + ":設定ファイルの読み込みに成功しました。";
                    }
                    else {
                        DefaultStatusBarString = Form1.NowTime + ":メールサーバーへのログインに失敗しました。";
                    }
                    return IsAccessible;
                }
                catch {
                    DefaultStatusBarString = Form1.NowTime + ":設定ファイルの読み込みに失敗しました。";
                    return false;
                }
            }
            else {
                DefaultStatusBarString = Form1.NowTime + ":設定ファイルが存在しません。";
                return false;
            }
        }
    }
}
