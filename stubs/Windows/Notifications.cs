// Stand-in for the Windows Runtime's Windows.UI.Notifications (Windows only): the members that
// Toast.cs calls. A toast is shown by printing its texts and its image to standard output.
using System;
using Windows.Data.Xml.Dom;

namespace Windows.UI.Notifications
{
    public enum ToastTemplateType
    {
        ToastImageAndText02,
    }

    public static class ToastNotificationManager
    {
        /// <summary>
        /// ToastImageAndText02: one image, a bold first line and a second text.
        /// </summary>
        public static XmlDocument GetTemplateContent(ToastTemplateType type)
        {
            XmlDocument content = new XmlDocument();
            content.Document.LoadXml("<toast><visual><binding template=\"" + type + "\"><image id=\"1\" src=\"\"/><text id=\"1\"></text><text id=\"2\"></text></binding></visual></toast>");
            return content;
        }

        public static ToastNotifier CreateToastNotifier(string applicationId)
        {
            return new ToastNotifier();
        }
    }

    public class ToastNotification
    {
        public ToastNotification(XmlDocument content)
        {
            Content = content;
        }

        public XmlDocument Content { get; }
        public bool ExpiresOnReboot { get; set; }
        public string Tag { get; set; }
    }

    public class ToastNotifier
    {
        public void Show(ToastNotification notification)
        {
            foreach (System.Xml.XmlNode text in notification.Content.Document.GetElementsByTagName("text"))
            {
                Console.WriteLine(text.InnerText);
            }
            Console.WriteLine(notification.Content.Document.GetElementsByTagName("image")[0].Attributes["src"].Value);
        }
    }
}
