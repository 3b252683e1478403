using System.Text;
using Windows.UI;
using Windows.UI.Notifications;
using Windows.Data.Xml.Dom;
using System.IO;

namespace dotnetmailchecker
{
    public static class Toast
    {
        public static readonly string LogoSvgFilePath = $@"{Path.GetTempPath()}\icon.svg";
        /// Use a unique ID for each tag/label combination.
        private const string ToastTag = ".NET Mail Checker";
        public static void ToastNotificationInitialize()
        {
        }

        /// <summary>
        /// Icon.svgをテンポラリフォルダに保存する
        /// </summary>
        private static void SetSVGFile()
        {
            if (!File.Exists(LogoSvgFilePath))
            {
                File.WriteAllText(LogoSvgFilePath, Properties.Resources.logo, Encoding.UTF8);
            }
        }

        /// <summary>
        /// タイトルテキストを入力して、メールが来たことを通知する
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="Text"></param>
        public static void Notificate(string Title, string Text)
        {
            var toastXml = ToastNotificationManager.GetTemplateContent(ToastTemplateType.ToastImageAndText02);
            XmlNodeList image = toastXml.GetElementsByTagName("image");
            IXmlNode imageAttribute = image[0].Attributes.GetNamedItem("src");
            SetSVGFile();
            imageAttribute.InnerText = $@"file:///{LogoSvgFilePath}";
            string ShowTitle = (Title == "") ? "メール着信通知" : Title;
            string ShowText = (Text == "") ? "メール着信を感知しました。" : Text;


            XmlNodeList stringElements = toastXml.GetElementsByTagName("text");
            stringElements[0].AppendChild(toastXml.CreateTextNode(ShowTitle));
            stringElements[1].AppendChild(toastXml.CreateTextNode(ShowText));

            var toast = new ToastNotification(toastXml) { ExpiresOnReboot = false, Tag = ToastTag };
            var Notifier = ToastNotificationManager.CreateToastNotifier("メール着信通知");
            
            Notifier.Show(toast);
        }
    }
}
