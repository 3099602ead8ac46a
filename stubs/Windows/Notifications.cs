// Stand-in for the Windows notification platform, a host that only Windows has and no registry
// serves for net48. It holds only what TellaVo calls: a notifier prints the toasts it shows or
// hides to standard output.
using System;
using System.Linq;
using System.Xml;

namespace Windows.Data.Xml.Dom
{
    public sealed class XmlDocument
    {
        internal readonly System.Xml.XmlDocument Document = new System.Xml.XmlDocument();

        public void LoadXml(string xml)
        {
            Document.LoadXml(xml);
        }
    }
}

namespace Windows.UI.Notifications
{
    public sealed class ToastNotification
    {
        internal readonly Data.Xml.Dom.XmlDocument Content;

        public ToastNotification(Data.Xml.Dom.XmlDocument content)
        {
            Content = content;
        }
    }

    public static class ToastNotificationManager
    {
        public static ToastNotifier CreateToastNotifier()
        {
            return new ToastNotifier("(this process)");
        }

        public static ToastNotifier CreateToastNotifier(string applicationId)
        {
            return new ToastNotifier(applicationId);
        }
    }

    public sealed class ToastNotifier
    {
        private readonly string _applicationId;

        internal ToastNotifier(string applicationId)
        {
            _applicationId = applicationId;
        }

        public void Show(ToastNotification notification)
        {
            var texts = notification.Content.Document.GetElementsByTagName("text").Cast<XmlNode>().Select(text => text.InnerText);
            Console.WriteLine("Toast for " + _applicationId + ": " + string.Join(" | ", texts));
        }

        public void Hide(ToastNotification notification)
        {
            Console.WriteLine("Toast for " + _applicationId + " hidden");
        }
    }
}
