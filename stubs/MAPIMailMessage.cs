// Stand-in for Windows Simple MAPI mail (MAPI32.dll MAPISendMail), which cannot be had here.
// ShowDialog writes the message with its attachments as a .eml file into an outbox folder (the
// SmtpClient pickup directory) under the program's common data folder, where a mail program can
// pick it up. Compiled into TALTANOR.Common.
using System;
using System.Collections;
using System.IO;
using System.Net.Mail;
using System.Runtime.InteropServices;

namespace TALTANOR.Common
{
    public class MAPIMailMessage
    {
        /// <summary>MAPI recipient classes (MAPI_TO, MAPI_CC, MAPI_BCC).</summary>
        public enum RecipientType { To = 1, CC = 2, BCC = 3 }

        internal class MAPIHelperInterop
        {
            [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
            public class MapiRecipDesc
            {
                public int Reserved;
                public int RecipientClass;
                public string Name;
                public string Address;
                public int eIDSize;
                public IntPtr EntryID;
            }
        }

        private readonly string _subject;
        private readonly string _body;

        public MAPIMailMessage(string subject, string body)
        {
            _subject = subject;
            _body = body;
            Files = new ArrayList();
        }

        /// <summary>Paths of the files to attach.</summary>
        public ArrayList Files { get; private set; }

        /// <summary>The outbox folder the message is written to.</summary>
        public static string OutboxFolder
        {
            get
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    CommonResources.CommAppDataFolder), "Outbox");
            }
        }

        public void ShowDialog()
        {
            Directory.CreateDirectory(OutboxFolder);
            using (MailMessage message = new MailMessage())
            {
                message.From = new MailAddress("outbox@localhost");
                message.Subject = _subject;
                message.Body = _body;
                foreach (string file in Files)
                    message.Attachments.Add(new Attachment(file));
                using (SmtpClient client = new SmtpClient())
                {
                    client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                    client.PickupDirectoryLocation = OutboxFolder;
                    client.Send(message);
                }
                // Mono's MailMessage.Dispose leaves the attached files open; they are closed here.
                message.Attachments.Dispose();
            }
        }
    }
}
