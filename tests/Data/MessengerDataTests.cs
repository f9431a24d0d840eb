/*
 * Round-trips the mail queue data classes (queued mails, archive, attachments and profiles)
 * through the test database. Each test builds its keys from U(), so rows that other tests or
 * earlier runs left behind cannot match its queries. Most tests remove what they create and then
 * check that the row is gone.
 */
using System;
using System.Linq;
using Bramero.Messenger.Data;
using Xunit;

namespace Enterprise.Tests.Data
{
    /// <summary>The 002 mail queue against db/02_nl_procs.sql on the SQL Server stand-in.</summary>
    public class MessengerDataTests
    {
        public MessengerDataTests() { TestDb.Init(); }

        /// <summary>
        /// Takes the first 8 hex digits of a new GUID; the "N" format has no hyphens.
        /// </summary>
        static string U() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        [Fact]
        public void QueuedMailIsSentAndArchived()
        {
            string profile = "P" + U();
            // A null ID creates a new mail, and its ID and dates come back on the returned object.
            dtNL_Mails m = dtNL_Mails.DB_Update(null, "a@b.example", "Hi", "<p>x</p>", dtNL_Mails.Status.ToSend.ToString(), false, null, profile, DateTime.Now);
            Assert.True(m.F_ExpireDate > m.F_SendAfter);
            // Filtering by the ToSend status and the unique profile leaves the new mail as the
            // only match.
            Assert.Equal(m.F_MailID, dtNL_Mails.DB_GetByStatus("ToSend", profile).Single().F_MailID);

            dtNL_Mails.DB_UpdateBasic(m.F_MailID, dtNL_Mails.Status.Sended.ToString(), DateTime.Now, 0, null, "ok");
            // Archiving moves the mail, which is marked as sent: the queue no longer has it, and
            // the archive keeps its delivery report.
            dtNL_Mails.DB_MoveToArchive();
            Assert.Null(dtNL_Mails.DB_GetByID(m.F_MailID));
            Assert.Equal("ok", dtNL_MailsArchive.DB_GetByID(m.F_MailID).F_DeliveryReport);
        }

        [Fact]
        public void DeliveryReportGoesToTheRecipientsMail()
        {
            string to = U() + "@x.example", profile = "P" + U(), server = "S" + U();
            // The long overload sets the CC, the status and, in its last argument, the server ID
            // that the lookup below uses.
            dtNL_Mails m = dtNL_Mails.DB_Update(null, to, "cc@x", null, "S", "B", "SendedToConfirm", 1, true, null, profile, DateTime.Now, null, null, null,
                DateTime.MinValue, "ADMIN", DateTime.MinValue, null, null, DateTime.MinValue, null, DateTime.MinValue, null, null, null, null, server);
            // The report is matched by recipient address, and the unique address means that only
            // this mail receives it.
            dtNL_Mails.DB_UpdateReport(to, "delivered");

            dtNL_Mails got = dtNL_Mails.DB_GetByServerID(server, profile);
            Assert.Equal(m.F_MailID, got.F_MailID);
            Assert.Equal("delivered", got.F_DeliveryReport);
            Assert.Equal("cc@x", got.F_CC);
            dtNL_Mails.DB_Remove(m.F_MailID);
            Assert.Null(dtNL_Mails.DB_GetByID(m.F_MailID));
        }

        [Fact]
        public void ArchivedMailIsFoundByServerId()
        {
            string profile = "P" + U(), server = "S" + U();
            dtNL_MailsArchive a = dtNL_MailsArchive.DB_Update(null, "r@x", null, null, "S", "B", "Received", 0, false, null, profile, DateTime.Now, null, null, null,
                DateTime.Now, null, DateTime.MinValue, null, null, DateTime.MinValue, null, DateTime.MinValue, null, null, null, null, server);
            Assert.Equal(a.F_MailID, dtNL_MailsArchive.DB_GetByServerID(server, profile).F_MailID);
            dtNL_MailsArchive.DB_Remove(a.F_MailID);
            Assert.Null(dtNL_MailsArchive.DB_GetByID(a.F_MailID));
        }

        [Fact]
        public void AttachmentsAreListedByMail()
        {
            string mail = "M" + U();
            // Two attachments are stored under one mail ID, and removal needs both the file ID and
            // the mail ID.
            dtNL_MailsAttach.DB_Update(mail, "F1");
            dtNL_MailsAttach.DB_Update(mail, "F2");
            Assert.Equal(2, dtNL_MailsAttach.DB_GetByMailID(mail).Length);

            dtNL_MailsAttach.DB_Remove("F1", mail);
            Assert.Equal("F2", dtNL_MailsAttach.DB_GetByMailID(mail).Single().F_FileID2);
            Assert.NotNull(dtNL_MailsAttach.DB_GetByID("F2", mail));
        }

        [Fact]
        public void ActiveProfilesServeEveryComputer()
        {
            dtNL_MailsProfiles p = dtNL_MailsProfiles.DB_Update(null, "smtp.example", 25, null, 110, "u", "pw", false, true, "f@x.example", "F", "M", 5,
                true, false, false, true, false, "MAIL", false, null);
            // A random computer name still lists the new profile, which is how the test shows that
            // an active profile serves every computer.
            Assert.Contains(dtNL_MailsProfiles.DB_Get("PC-" + U()), x => x.F_ProfileID == p.F_ProfileID);
            Assert.Equal(25, dtNL_MailsProfiles.DB_GetByID(p.F_ProfileID).F_SMTPPort);

            dtNL_MailsProfiles.DB_Remove(p.F_ProfileID);
            Assert.Null(dtNL_MailsProfiles.DB_GetByID(p.F_ProfileID));
        }
    }
}
