using System;
using System.Text;
using Bramero.Base.Configuration;
using Bramero.Base.Data;

namespace Bramero.Messenger.Data.Example
{
    static class Program
    {
        // Usage: Bramero.Messenger.Data.Example.exe [database server, default 127.0.0.1,1433]
        static void Main(string[] args)
        {
            Configure.ConnectionStringMSSQL = "Data Source=" + (args.Length > 0 ? args[0] : "127.0.0.1,1433") + ";Initial Catalog=Vision;User ID=sa;Password=vision;Pooling=false";

            // A mail profile checked every 5 minutes; the profiles this computer serves and when each is checked next.
            dtNL_MailsProfiles profile = dtNL_MailsProfiles.DB_Update(null, "127.0.0.1", 25, null, 110, "mailer", "secret", false, true, "mailer@example.com", "Mailer",
                "M", 5, true, false, false, true, false, "Mail", false, null);
            foreach (dtNL_MailsProfiles p in dtNL_MailsProfiles.DB_Get(Environment.MachineName))
                Console.WriteLine("Profile {0} ({1}): next check in {2} ms", p.F_ProfileID, p.F_ProfileType, p.IntervalInMilliseconds());

            // A mail queued with an invoice attached (the file kept in SYFiles).
            dtNL_Mails mail = dtNL_Mails.DB_Update(null, "client@example.com", "Invoice 7/2024", "<p>The invoice is attached.</p>", dtNL_Mails.Status.ToSend.ToString(),
                false, null, profile.F_ProfileID, DateTime.Now);
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 invoice 7/2024");
            dtSYFiles file = dtSYFiles.DB_Update2(Guid.NewGuid().ToString("N"), "invoice.pdf", pdf.Length, "application/pdf", pdf, "NL_Mails", mail.F_MailID, null, null, null, 0);
            dtNL_MailsAttach.DB_Update(mail.F_MailID, file.F_FileID2);

            // The sender lists what is to be sent for the profile, sends it and records the outcome.
            foreach (dtNL_Mails m in dtNL_Mails.DB_GetByStatus(dtNL_Mails.Status.ToSend.ToString(), profile.F_ProfileID))
            {
                Console.WriteLine("Sending {0} to {1}: {2}, {3} attachment(s)", m.F_MailID, m.F_Recipient, m.F_Subject, dtNL_MailsAttach.DB_GetByMailID(m.F_MailID).Length);
                dtNL_Mails.DB_UpdateBasic(m.F_MailID, dtNL_Mails.Status.Sended.ToString(), DateTime.Now, 0, null, "250 OK");
            }

            // The mails to the client, then the sent ones moved to the archive.
            foreach (dtNL_Mails m in dtNL_Mails.DB_Search(null, "client@%", null, null, null, null, null, 0, false, null, null, DateTime.MinValue, null, null, null,
                DateTime.MinValue, null, DateTime.MinValue, null, null, DateTime.MinValue, null, DateTime.MinValue, null, null, null, null, null))
                Console.WriteLine("Found {0}: {1}, {2}", m.F_MailID, m.F_Subject, m.F_Status);
            dtNL_Mails.DB_MoveToArchive();
            dtNL_MailsArchive a = dtNL_MailsArchive.DB_GetByID(mail.F_MailID);
            Console.WriteLine("Archived {0}: {1} on {2}, report {3}", a.F_MailID, a.F_Status, a.F_SendDate, a.F_DeliveryReport);
        }
    }
}
