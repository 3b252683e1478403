using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using dotnetmailchecker;
using MailKit;
using MailKit.Net.Imap;
using MimeKit;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Against the local mail server of stubs/mailserver.sh, with ComSpec at stubs/cmd.sh.
    /// </summary>
    public class MailCheckerTests
    {
        private const string Server = "127.0.0.1";
        private const ushort ImapPort = 10143;
        private const ushort PopPort = 10110;

        public MailCheckerTests()
        {
            Environment.SetEnvironmentVariable("ComSpec", Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/cmd.sh")));
            // An empty mailbox: no subfolders, no messages.
            using (var Client = new ImapClient())
            {
                Client.Connect(Server, ImapPort, MailKit.Security.SecureSocketOptions.None);
                Client.Authenticate("user", "password");
                foreach (IMailFolder Folder in Client.Inbox.GetSubfolders(false))
                {
                    Folder.Delete();
                }
                Client.Inbox.Open(FolderAccess.ReadWrite);
                Client.Inbox.AddFlags(Enumerable.Range(0, Client.Inbox.Count).ToList(), MessageFlags.Deleted, true);
                Client.Inbox.Expunge();
                Client.Disconnect(true);
            }
        }

        private static void Deliver(string subfolder, params string[] subjects)
        {
            using (var Client = new ImapClient())
            {
                Client.Connect(Server, ImapPort, MailKit.Security.SecureSocketOptions.None);
                Client.Authenticate("user", "password");
                IMailFolder Folder = subfolder == null ? Client.Inbox : Client.Inbox.Create(subfolder, true);
                foreach (string Subject in subjects)
                {
                    var Message = new MimeMessage();
                    Message.From.Add(new MailboxAddress("Alice", "alice@example.com"));
                    Message.To.Add(new MailboxAddress("", "user@example.com"));
                    Message.Subject = Subject;
                    Message.Body = new TextPart("plain") { Text = "body" };
                    Folder.Append(Message);
                }
                Client.Disconnect(true);
            }
        }

        private static MailCheck Settings(ushort port, Protocol protocol, string password)
        {
            var Settings = new MailCheck("user", Server, port, 60000, protocol);
            Settings.SetIVAndSalt();
            Settings.Password = password;
            return Settings;
        }

        [Fact]
        public void SettingsAreSavedEncryptedAndReadBack()
        {
            string Json = Settings(ImapPort, Protocol.IMAP, "password").JsonSerialize();
            Assert.DoesNotContain("\"password\"", Json);
            File.WriteAllText(Program.SettingFilePath, Json);

            Assert.True(Program.TryReadSettingFile());
            Assert.Equal("password", Program.ServerSettings.Password);
            Assert.True(MailCheck.TryAccess(Program.ServerSettings));

            File.WriteAllText(Program.SettingFilePath, Settings(ImapPort, Protocol.IMAP, "wrong").JsonSerialize());
            Assert.False(Program.TryReadSettingFile());
            Assert.False(MailCheck.TryAccess(Program.ServerSettings));
        }

        [Fact]
        public void ImapCountsUnreadInTheInboxAndItsSubfolders()
        {
            Deliver("Sub", "second", "third");
            Assert.Equal((2, "", ""), Settings(ImapPort, Protocol.IMAP, "password").GetUnreadNumberAndFirstMessage());
            Assert.Equal((2, 2), Settings(ImapPort, Protocol.IMAP, "password").GetUnreadAndMailNumberIMAP());

            Deliver(null, "first");
            Assert.Equal((3, "first", "\"Alice\" <alice@example.com>"), Settings(ImapPort, Protocol.IMAP, "password").GetUnreadNumberAndFirstMessage());
        }

        [Fact]
        public void PopCountsTheMessagesAndReadsTheFirst()
        {
            Deliver(null, "first", "second");

            (int Count, string Subject, string From) = Settings(PopPort, Protocol.POP, "password").GetUnreadNumberAndFirstMessage();
            Assert.Equal(2, Count);
            Assert.Equal("first", Subject);
            Assert.Contains("alice@example.com", From);
        }

        [Fact]
        public void ToastShowsDefaultTextsForEmptyTitleAndText()
        {
            TextWriter Out = Console.Out;
            var Shown = new StringWriter();
            Console.SetOut(Shown);
            try
            {
                Toast.Notificate("", "");
            }
            finally
            {
                Console.SetOut(Out);
            }
            Assert.Equal(new[] { "メール着信通知", "メール着信を感知しました。", "file:///" + Toast.LogoSvgFilePath }, Shown.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Contains("<svg", File.ReadAllText(Toast.LogoSvgFilePath));
        }

        /// <summary>
        /// The program started with accepted settings checks at once and shows the toast.
        /// </summary>
        [Fact]
        public async Task WindowStartedWithSettingsChecksAndShowsTheToast()
        {
            Deliver(null, "hello");
            File.WriteAllText(Program.SettingFilePath, Settings(ImapPort, Protocol.IMAP, "password").JsonSerialize());

            var Start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "002_dotnetmailchecker.exe") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            using (Process Window = Process.Start(Start))
            {
                try
                {
                    Task<string> Read = Window.StandardOutput.ReadLineAsync();
                    Assert.Same(Read, await Task.WhenAny(Read, Task.Delay(60000)));
                    Assert.Equal("hello", await Read);
                    Assert.Equal("\"Alice\" <alice@example.com>", await Window.StandardOutput.ReadLineAsync());
                }
                finally
                {
                    Window.Kill();
                }
            }
        }
    }
}
