// Stand-in for the device SDK's Microsoft.WindowsMobile.PocketOutlook. The device's mail client
// is not rebuilt: the compose form is written as one .eml text file into Outbox under the user's
// Personal folder, and its path is printed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        /// <summary>
        /// Does nothing, unlike the SDK's OutlookSession, whose Dispose releases the session it
        /// opened.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class Recipient
    {
        public string Address;

        public Recipient(string address)
        {
            Address = address;
        }
    }

    public class Attachment
    {
        public string FileName;

        public Attachment(string fileName)
        {
            FileName = fileName;
        }
    }

    public class EmailMessage
    {
        public string Subject = "";
        public string BodyText = "";
        public List<Recipient> To = new List<Recipient>();
        public List<Attachment> Attachments = new List<Attachment>();
    }

    public static class MessagingApplication
    {
        public static void DisplayComposeForm(EmailMessage message)
        {
            string strDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Outbox");
            Directory.CreateDirectory(strDir);
            string strFile = Path.Combine(strDir, DateTime.Now.ToString("yyyyMMdd-HHmmss-fff") + ".eml");

            StringBuilder sb = new StringBuilder();
            List<string> lstTo = new List<string>();
            foreach (Recipient r in message.To)
                lstTo.Add(r.Address);
            sb.Append("To: " + string.Join(", ", lstTo.ToArray()) + "\n");
            sb.Append("Subject: " + message.Subject + "\n");
            foreach (Attachment a in message.Attachments)
                sb.Append("Attachment: " + a.FileName + "\n");
            sb.Append("\n" + message.BodyText + "\n");

            File.WriteAllText(strFile, sb.ToString());
            Console.WriteLine(strFile);
        }
    }
}
