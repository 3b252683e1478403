using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using MailKit.Net.Pop3;
using MailKit.Net.Imap;
using MailKit;
using MimeKit;
using System.Diagnostics;
using Org.BouncyCastle.Crypto.Encodings;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Utilities.Encoders;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Bcpg.OpenPgp;
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Math;

namespace dotnetmailchecker
{
    public class MailCheck
    {
        /// <summary>
        /// 設定値チェック回数
        /// </summary>
        [JsonRequired]
        public int Iteration { get; } = 65535;

        /// <summary>
        /// 継承元クラス.[MailCheck]のインスタンスを取得引数からjson化した際のモデル化
        /// </summary>
        /// <param name="userId">入力情報[IMAPID]</param>
        /// <param name="mailServer">入力情報[IMAPサーバアドレス]</param>
        /// <param name="port">入力情報[IMAPポート番号]</param>
        /// <param name="spanTime">更新間隔(既定値:5分)</param>
        public MailCheck(string userId, string mailServer, ushort mailPort, int spanTime, Protocol Protocol)
        {
            this.ServerAddress = mailServer;
            this.UserID = userId;
            this.Port = mailPort;
            this.SpanTime = (spanTime > 0) ? spanTime : 5 * 60 * 1000;
            this.OpenSettingWindow = false;
            this.UseProtocol = Protocol;
        }
        /// <summary>
        /// 引数なしじゃかりるシリアライズ/デシリアライズのためのコンストラクタ
        /// </summary>
        public MailCheck()
        {

        }

        /// <summary>
        /// パスワード入力欄ダダ値
        /// </summary>
        public string Password { internal get{ return this.DecryptoPassword(Passwordstring); } set {Passwordstring = this.CryptoPassword(value); } }
        
        /// <summary>
        /// パスワード暗号化文字列
        /// </summary>
        [JsonRequired]
        internal string Passwordstring { get; set; }
        /// <summary>
        /// IMAPサーバアドレス
        /// </summary>
        [JsonRequired]
        internal string ServerAddress { get; private set;}

        /// <summary>
        /// IMAP-ID
        /// </summary>
        [JsonRequired]
        internal string UserID { get; private set; }
        /// <summary>
        /// IMAPポート番号
        /// </summary>
        [JsonRequired]
        internal ushort Port { get; private set; }
        /// <summary>
        /// 更新間隔(既定値:5分)
        /// </summary>
        [JsonRequired]
        internal int SpanTime { get; private set; }

        /// <summary>
        /// 設定ウィンドウを開くか
        /// </summary>
        [JsonRequired]
        internal bool OpenSettingWindow { get; private set; }
        /// <summary>
        /// IV値(乱数値)
        /// </summary>
        [JsonRequired]
        internal byte[] IV { get; private set; }
        /// <summary>
        /// ソルト(ハッシュ値)
        /// </summary>
        [JsonRequired]
        internal byte[] salt { get; private set; }

        [JsonRequired]
        internal Protocol UseProtocol;

        /// <summary>
        /// jsonシリアライズ
        /// </summary>
        /// <returns>シリアライズjson文</returns>
        public string JsonSerialize()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// 暗号鍵、IVのセットを行う
        /// </summary>
        public void SetIVAndSalt()
        {
            using (var Rngcsp = new RNGCryptoServiceProvider())
            {
                IV = new byte[new Random().Next(16, 255)];
                salt = new byte[new Random().Next(16, 255)];
                Rngcsp.GetBytes(IV);
                Rngcsp.GetBytes(salt);
            }
        }
        /// <summary>
        /// あれ？とりあえず公開している内包的な暗号化よね？
        /// </summary>
        /// <param name="plainText">暗号化</param>
        /// <returns></returns>
        private string CryptoPassword(string plainText)
        {
            var key = Encoding.UTF8.GetBytes(GetKey());
            var digester = new Sha256Digest(); //← byte長が32必要(AES256)
            var pkcs5S2ParametersGenerator = new Pkcs5S2ParametersGenerator(digester);
            pkcs5S2ParametersGenerator.Init(key, salt, Iteration);
            KeyParameter keyParameter
                = (KeyParameter)pkcs5S2ParametersGenerator.GenerateDerivedMacParameters(digester.GetDigestSize() * 8);

            ParametersWithIV parametersWithIV
                = new ParametersWithIV(keyParameter, IV);
            var plainByte = Encoding.UTF8.GetBytes(plainText);
            var cipher = new AesLightEngine();
            
            var BufferedCipher = new BufferedAeadBlockCipher(new GcmBlockCipher(cipher));
            BufferedCipher.Init(true, parametersWithIV);
            var cipherBytes = new byte[BufferedCipher.GetOutputSize(plainByte.Length)];

            var length = BufferedCipher.ProcessBytes(plainByte, cipherBytes, 0);
            BufferedCipher.DoFinal(cipherBytes, length);

            return Convert.ToBase64String(cipherBytes);
        }


        /// <summary>
        /// あれ？とりあえず公開している内包的な暗号化よね？？？
        /// </summary>
        /// <param name="cryptedText">暗号文</param>
        /// <returns></returns>
        private string DecryptoPassword(string cryptedText)
        {
            var key = Encoding.UTF8.GetBytes(GetKey());
            var digester = new Sha256Digest(); //← byte長が32必要(AES256)
            var pkcs5S2ParametersGenerator = new Pkcs5S2ParametersGenerator(digester);
            pkcs5S2ParametersGenerator.Init(key, salt, Iteration);
            KeyParameter keyParameter
                = (KeyParameter)pkcs5S2ParametersGenerator.GenerateDerivedMacParameters(digester.GetDigestSize() * 8);

            ParametersWithIV parametersWithIV
                = new ParametersWithIV(keyParameter, IV);

            var cipherByte = Convert.FromBase64String(cryptedText);
            var cipher = new AesLightEngine();

            var BufferedCipher = new BufferedAeadBlockCipher(new GcmBlockCipher(cipher));
            BufferedCipher.Init(false, parametersWithIV);
            var plainBytes = new byte[BufferedCipher.GetOutputSize(cipherByte.Length)];

            var length = BufferedCipher.ProcessBytes(cipherByte, plainBytes, 0);
            BufferedCipher.DoFinal(plainBytes, length);

            return Encoding.UTF8.GetString(plainBytes); 
        }


        /// <summary>
        /// 特定IMAPから未読ー覧リストを取得
        /// </summary>
        /// <returns>未読ー覧リスト</returns>
        public int GetUnreadNumberIMAP() { return MailCheck.GetUnreadNumberIMAP(UserID, Password, ServerAddress, Port); }

        /// <summary>
        /// 特定IMAPから未読情報を取得
        /// </summary>
        /// <returns>未読情報リスト</returns>
        public (int, int) GetUnreadAndMailNumberIMAP() { return MailCheck.GetUnreadAndMailNumberIMAP(UserID, Password, ServerAddress, Port); }
        
        /// <summary>
        /// 特定IMAPから未読情報を取得
        /// </summary>
        /// <returns>未読情報リスト</returns>
        public int GetMailNumberPOP() { return MailCheck.GetMailNumberPOP(UserID, Password, ServerAddress, Port); }

        /// <summary>
        /// プロトコルに合わせて未読ー覧リストを取得
        /// </summary>
        /// <returns>未読ー覧リスト</returns>
        public int GetUnreadNumber(Protocol UseProtocol) { if (UseProtocol == Protocol.IMAP) { return GetUnreadNumberIMAP(); } else { return GetMailNumberPOP(); } }

        public int GetUnreadNumber() { if (UseProtocol == Protocol.IMAP) { return GetUnreadNumberIMAP(); } else { return GetMailNumberPOP(); } }

        public (int, string, string) GetUnreadNumberAndFirstMessage() { if (UseProtocol == Protocol.IMAP) { return GetUnreadNumberAndFirstMessageIMAP(); } else { return GetUnreadNumberAndFirstMessagePOP(); } }
        private (int, string, string) GetUnreadNumberAndFirstMessageIMAP()
        {
            var Subject = "";
            var useraddress = "";
            int UnreadNumber = 0;
            using (var Client = new ImapClient())
            {
                Client.Connect(ServerAddress, Port, MailKit.Security.SecureSocketOptions.Auto);
                Client.Authenticate(UserID, Password);
                var Inbox = Client.Inbox;
                Inbox.Status(MailKit.StatusItems.Unread);
                UnreadNumber = GetSubfolderUnread(Inbox);
                if (Inbox.Unread > 0)
                {
                    Inbox.Open(FolderAccess.ReadOnly);
                    var UnreadMail = Inbox.ElementAt(Inbox.FirstUnread);
                    Subject = UnreadMail.Subject;
                    var From = UnreadMail.From;
                    var Addresses = (from Address in From select Address.ToString() + ",").SelectMany(s => s);
                    useraddress = new string(Addresses.Take(Addresses.Count() - 1).ToArray());
                    Inbox.Close();
                }
            }
            return (UnreadNumber, Subject, useraddress);
        }
        
        private (int, string, string) GetUnreadNumberAndFirstMessagePOP()
        {
            var Subject = "";
            var useraddress = "";
            int UnreadNumber = 0;
            using (var Client = new Pop3Client())
            {
                Client.Connect(ServerAddress, Port, MailKit.Security.SecureSocketOptions.Auto);
                Client.Authenticate(UserID, Password);
                UnreadNumber = Client.Count;
                if (UnreadNumber > 0)
                {
                    var UnreadMail = Client.First();
                    Subject = UnreadMail.Subject;
                    var From = UnreadMail.From;
                    useraddress = new string((from Address in From select Address.ToString() + ",").SelectMany(s => s).ToArray().Take((from Address in From select Address.ToString() + ",").SelectMany(s => s).ToArray().Count() - 1).ToArray());
                }
                Client.Disconnect(true);
            }
            return (UnreadNumber, Subject, useraddress);
        }


        /// <summary>
        /// ユーザー情報の特定動作に必要なオリジナルな鍵(一応)を取得する
        /// </summary>
        /// <returns></returns>
        private static string GetKey()
        {
            //CMD準備
            var CMDArgs = @"/user /fo csv";

            var filepath = @"C:\Windows\System32\whoami.exe";

            var process = new Process();
            process.StartInfo.FileName = Environment.GetEnvironmentVariable("ComSpec");
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardInput = false;
            process.StartInfo.CreateNoWindow = true;
            process.StartInfo.Arguments = "/c " + filepath + " " + CMDArgs;
            process.Start();
            var stdoutStr = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            process.Close();
            //結果
            var result = stdoutStr.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (result.Length < 2)
            {
                throw new Exception();
            }
            var cols = result[1].Split(',');
            return cols[1];
        }

        /// <summary>
        /// IMAP/POPから未受信件数を量を取得
        /// </summary>
        /// <param name="Folder">APIで使用するポインタ</param>
        /// <returns></returns>
        private static int GetSubfolderUnread(IMailFolder Folder)
        {
            int UnreadNumber = 0;
            Folder.Status(StatusItems.Unread);
            UnreadNumber += Folder.Unread;
            Folder.Open(FolderAccess.ReadOnly);
            Folder.Close();


            IList<IMailFolder> subFolders = Folder.GetSubfolders(false);
            foreach (IMailFolder mf in subFolders)
            {
                UnreadNumber += GetSubfolderUnread(mf);
            }
            return UnreadNumber;
        }

        /// <summary>
        /// IMAP/POPから未受信件数を量を取得
        /// </summary>
        /// <param name="Folder">APIで使用するポインタ</param>
        /// <returns></returns>
        private static int GetSubfolderMail(IMailFolder Folder)
        {
            int MailNumber = 0;
            Folder.Status(StatusItems.Count);
            MailNumber += Folder.Count;
            Folder.Open(FolderAccess.ReadOnly);
            Folder.Close();


            IList<IMailFolder> subFolders = Folder.GetSubfolders(false);
            foreach (IMailFolder mf in subFolders)
            {
                MailNumber += GetSubfolderMail(mf);
            }
            return MailNumber;
        }
        /// <summary>
        /// Json読み込みによるシリアライズ
        /// </summary>
        /// <param name="JsonText">Json文</param>
        /// <returns>引数コンストラクタのインスタンスに読み込みをジェネリックで行う</returns>
        public static MailCheck JsonDeserialize(string JsonText)
        {
            return JsonConvert.DeserializeObject<MailCheck>(JsonText);
        }

        /// <summary>
        /// IMAPサーバアドレス、ユーザーID、ユーザーパスワードを用いて、プロトコルに合わせて未受信件数を量を取得する
        /// </summary>
        /// <param name="userId">IMAP-ID</param>
        /// <param name="userPassword">IMAPのパスワード</param>
        /// <returns>未受信件数</returns>
        public static int GetUnreadNumber(string userId, string userPassword, string mailServer = "imap.alpha-prm.jp", ushort mailPort = 993, Protocol Protocol = Protocol.IMAP) {
            if (Protocol == Protocol.IMAP)
            {
                return GetUnreadNumberIMAP(userId, userPassword, mailServer, mailPort);
            }
            else { return GetMailNumberPOP(userId, userPassword, mailServer, mailPort); }
        }

        /// <summary>
        /// IMAPサーバアドレス、ユーザーID、ユーザーパスワードを用いて、IMAPから未受信件数を量を取得する
        /// </summary>
        /// <param name="userId">IMAP-ID</param>
        /// <param name="userPassword">IMAPのパスワード</param>
        /// <returns>未受信件数</returns>
        private static int GetUnreadNumberIMAP(string userId, string userPassword, string mailServer = "imap.alpha-prm.jp", ushort mailPort = 993)
        {
            var UnreadNumber = 0;
            using (var Client = new ImapClient())
            {
                Client.Connect(mailServer, mailPort, MailKit.Security.SecureSocketOptions.Auto);
                Client.Authenticate(userId, userPassword);
                IMailFolder Inbox = Client.Inbox;
                UnreadNumber = GetSubfolderUnread(Inbox);
            }
            return UnreadNumber;
        }
        /// <summary>
        /// IMAPサーバアドレス、ユーザーID、ユーザーパスワードを用いて、IMAPから未受信件数を量を取得する
        /// </summary>
        /// <param name="userId">IMAP-ID</param>
        /// <param name="userPassword">IMAPのパスワード</param>
        /// <returns>未受信件数</returns>
        private static (int,int) GetUnreadAndMailNumberIMAP(string userId, string userPassword, string mailServer = "imap.alpha-prm.jp", ushort mailPort = 993)
        {
            (int, int) UnreadAndMailNumber = (0,0);
            using (var Client = new ImapClient())
            {
                Client.Connect(mailServer, mailPort, MailKit.Security.SecureSocketOptions.Auto);
                Client.Authenticate(userId, userPassword);
                IMailFolder Inbox = Client.Inbox;
                UnreadAndMailNumber = (GetSubfolderUnread(Inbox), GetSubfolderMail(Inbox));
            }
            return UnreadAndMailNumber;
        }

        /// <summary>
        /// IMAPサーバアドレス、ユーザーID、ユーザーパスワードを用いて、IMAPから未受信件数を量を取得する
        /// </summary>
        /// <param name="userId">IMAP-ID</param>
        /// <param name="userPassword">IMAPのパスワード</param>
        /// <returns>未受信件数</returns>
        private static int GetMailNumberPOP(string userId, string userPassword, string mailServer = "pop.alpha-prm.jp", ushort mailPort = 995)
        {
            int MailNumber = 0;
            using (var Client = new Pop3Client())
            {
                Client.Connect(mailServer, mailPort, MailKit.Security.SecureSocketOptions.Auto);
                Client.Authenticate(userId, userPassword);
                MailNumber = Client.GetMessageCount();
                
            }
            return MailNumber;
        }


        /// <summary>
        /// IMAP設定の情報を取得し、正常にアクセスができるかチェックする
        /// </summary>
        /// <param name="userId">IMAP-ID</param>
        /// <param name="userPassword">IMAPのパスワード</param>
        /// <param name="mailServer">IMAPサーバアドレス</param>
        /// <param name="mailPort">IMAPポート番号</param>
        /// <returns>取得成否([ true : 取得成功 | false : 取得失敗 ])</returns>
        public static bool TryAccess(string userId, string userPassword, string mailServer = "imap.alpha-prm.jp", ushort mailPort = 993, Protocol UseProtocol = Protocol.IMAP)
        {
            bool IsSuccess = false;
            try
            {
                if (UseProtocol == Protocol.IMAP) {
                    using (var Client = new ImapClient())
                    {
                        Client.Connect(mailServer, mailPort, MailKit.Security.SecureSocketOptions.Auto);
                        Client.Authenticate(userId, userPassword);
                    }
                }else if (UseProtocol == Protocol.POP)
                {

                    using (var Client = new Pop3Client())
                    {
                        Client.Connect(mailServer, mailPort, MailKit.Security.SecureSocketOptions.Auto);
                        Client.Authenticate(userId, userPassword);
                    }
                }
                else
                {
                    throw new ArgumentOutOfRangeException("Program.ServerSettings.UseProtocol", Program.ServerSettings.UseProtocol, "判定出来ない数値が読み込まれました。\nPOP(0)かIMAP(1)のみが識別可能です。");
                }
                IsSuccess = true;
            }
            catch
            {
                IsSuccess = false;
            }
            return IsSuccess;
        }

        /// <summary>
        /// IMAP設定の情報を取得し、正常にアクセスができるかチェックする
        /// </summary>
        /// <param name="userId">IMAP-ID</param>
        /// <param name="userPassword">IMAPのパスワード</param>
        /// <param name="mailServer">IMAPサーバアドレス</param>
        /// <param name="mailPort">IMAPポート番号</param>
        /// <returns>取得成否([ true : 取得成功 | false : 取得失敗 ])</returns>
        public static bool TryAccess(MailCheck MailCheckInstance)
        {
            return TryAccess(MailCheckInstance.UserID, MailCheckInstance.Password, MailCheckInstance.ServerAddress, MailCheckInstance.Port, MailCheckInstance.UseProtocol);
        }
    }
}
