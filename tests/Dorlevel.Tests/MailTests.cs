/*
 * Sends mail through the SMTP and Exchange clients to local targets. An SmtpListener on a local
 * port records each SMTP session. For ExchangeClient, the server address is the file URI of a
 * temporary folder, and items appear as text files under mailbox and folder names. Each test gets
 * a fresh listener and folder, released in Dispose. The NMail clients keep their common settings
 * for the whole process, so exactly one test configures each of them; the others build clients
 * from explicit settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Dorlevel.Framework.Mail;
using Dorlevel.Framework.Mail.Clients;
using Dorlevel.Framework.Mail.Common;
using Xunit;

namespace Dorlevel.Tests
{
    public class MailTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance per test, so each test gets its own listener, port
        /// and folder.
        /// </summary>
        private readonly SmtpListener _smtp = new SmtpListener();
        private readonly TempFolder _folder = new TempFolder();

        public void Dispose()
        {
            _smtp.Dispose();
            _folder.Dispose();
        }

        private MailSettings SmtpSettings()
        {
            // The port comes from the listener, so the client talks to this test's listener. Both
            // user name and password are set because Configure demands credentials.
            return new MailSettings { Server = "127.0.0.1", Port = _smtp.Port, UserName = "kullanici", Password = "parola" };
        }

        private ExchangeSettings ExchangeSettings(bool saveCopy = false)
        {
            // AbsoluteUri turns the folder path into a file URI, which ExchangeClient takes as its
            // server address.
            return new ExchangeSettings { Server = new Uri(_folder.Path).AbsoluteUri, UserName = "yonetici@ornek.com", Password = "parola", SaveCopyOfSentMails = saveCopy };
        }

        private static MailInfo NewMail(bool html = false)
        {
            // The HTML body refers to cid:logo, the content id that tests give to their inline
            // attachment.
            var mail = new MailInfo { From = "gonderen@ornek.com", Subject = "Konu", Body = html ? "<p>Merhaba <img src=\"cid:logo\"/></p>" : "Merhaba", IsHtml = html };
            mail.ToRecipients.AddRange(new[] { "alici1@ornek.com", "alici2@ornek.com" });
            mail.CcRecipients.Add("bilgi@ornek.com");
            mail.BccRecipients.Add("gizli@ornek.com");
            return mail;
        }

        /// <summary>
        /// Assert.Single fails on zero or several mails, so each caller also proves exactly one
        /// message was sent.
        /// </summary>
        private SmtpListener.Mail Received()
        {
            return Assert.Single(_smtp.Received);
        }

        private string[] Items(string mailbox, string folder)
        {
            var path = Path.Combine(_folder.Path, mailbox, folder);
            // A mailbox folder that was never written gives an empty array, so tests can assert
            // that a mailbox received nothing.
            return Directory.Exists(path) ? Directory.GetFiles(path).Select(File.ReadAllText).ToArray() : new string[0];
        }

        [Fact]
        public void SmtpClientSendsRecipientsBodyAndAttachments()
        {
            var file = _folder.File("rapor.txt", "rapor içeriği");
            var mail = NewMail(html: true);
            // Covers each attachment constructor: a path alone, which takes its file name, a name
            // with a path, a name with bytes, and an inline part with a content id.
            mail.Attachments.Add(new AttachmentInfo(file));
            mail.Attachments.Add(new AttachmentInfo("ek.txt", file));
            mail.Attachments.Add(new AttachmentInfo("veri.bin", new byte[] { 1, 2, 3 }));
            mail.Attachments.Add(new AttachmentInfo("logo.png", new byte[] { 4, 5 }) { IsInline = true, InlineContentId = "logo" });
            var client = new DefaultMailClient();
            client.Configure(SmtpSettings());

            client.SendMail(mail);

            var sent = Received();
            Assert.Equal("gonderen@ornek.com", sent.From);
            // The SMTP envelope holds all four addresses, Bcc included. Their order is not fixed,
            // so they are sorted before comparing.
            Assert.Equal(new[] { "alici1@ornek.com", "alici2@ornek.com", "bilgi@ornek.com", "gizli@ornek.com" }, sent.Recipients.OrderBy(a => a));
            // The data is lower-cased, so header names match however they were cased, and the
            // expected strings are written in lower case.
            var data = sent.Data.ToLowerInvariant();
            Assert.Contains("from: gonderen@ornek.com\r\n", data);
            Assert.Contains("to: alici1@ornek.com, alici2@ornek.com\r\n", data);
            Assert.Contains("cc: bilgi@ornek.com\r\n", data);
            // The Bcc address appears only in the envelope, never in the message text.
            Assert.DoesNotContain("gizli@ornek.com", data);
            Assert.Contains("subject: konu\r\n", data);
            Assert.Contains("content-type: text/html", data);
            Assert.Contains("cid:logo", data);
            foreach (var name in new[] { "rapor.txt", "ek.txt", "veri.bin" })
                Assert.Contains("content-disposition: attachment; filename=" + name, data);
            Assert.Contains("content-disposition: inline; filename=logo.png", data);
            Assert.Contains("content-id: <logo>", data);
            // Byte attachments are Base64-encoded in the body. The encoded text is lower-cased to
            // match the lower-cased data.
            Assert.Contains(Convert.ToBase64String(new byte[] { 1, 2, 3 }).ToLowerInvariant(), data);
        }

        [Fact]
        public void SmtpClientConfigurationRules()
        {
            var client = new DefaultMailClient();

            // A null settings object raises ArgumentNullException. A missing server or missing
            // credentials raise a plain Exception, and a user name without a password fails just
            // like a password without a user name.
            Assert.Throws<ArgumentNullException>(() => client.Configure(null));
            Assert.Equal("Mail server address is required",
                Assert.Throws<Exception>(() => client.Configure(new MailSettings { UserName = "k", Password = "p" })).Message);
            Assert.Equal("Mail server credentials are required",
                Assert.Throws<Exception>(() => client.Configure(new MailSettings { Server = "127.0.0.1", UserName = "k" })).Message);
            Assert.Equal("Mail server credentials are required",
                Assert.Throws<Exception>(() => client.Configure(new MailSettings { Server = "127.0.0.1", Password = "p" })).Message);

            var settings = SmtpSettings();
            client.Configure(settings);
            settings.Server = "baska.sunucu";
            // A second Configure fails even with changed settings, so a client can be configured
            // only once.
            Assert.Equal("Mail client has already been configured", Assert.Throws<Exception>(() => client.Configure(settings)).Message);

            // The client keeps its own copy, so the changed server name does not reach it.
            client.SendMail(NewMail());
            // The recipient count is To, Cc and Bcc together: 2 + 1 + 1 = 4.
            Assert.Equal(4, Received().Recipients.Count);
        }

        [Fact]
        public void NMailSmtpClientUsesCommonOrOwnSettings()
        {
            // NMail keeps its common settings for the process: this is the one test that configures it.
            Assert.Equal("Mail client has not been configured", Assert.Throws<Exception>(() => NMail.DefaultMailClient.CreateNew()).Message);
            // NMail.DefaultMailClient validates its settings like DefaultMailClient does, and
            // Configured stays false after every failed call.
            Assert.Throws<ArgumentNullException>(() => NMail.DefaultMailClient.Configure(null));
            Assert.Equal("Mail server address is required",
                Assert.Throws<Exception>(() => NMail.DefaultMailClient.Configure(new MailSettings { UserName = "k", Password = "p" })).Message);
            Assert.Equal("Mail server credentials are required",
                Assert.Throws<Exception>(() => NMail.DefaultMailClient.Configure(new MailSettings { Server = "127.0.0.1" })).Message);
            Assert.False(NMail.DefaultMailClient.Configured);

            NMail.DefaultMailClient.Configure(SmtpSettings());
            Assert.True(NMail.DefaultMailClient.Configured);
            Assert.Equal("Mail client has already been configured",
                Assert.Throws<Exception>(() => NMail.DefaultMailClient.Configure(SmtpSettings())).Message);

            var mail = NewMail();
            mail.Attachments.Add(new AttachmentInfo("ek.txt", Encoding.UTF8.GetBytes("ek")));
            mail.Attachments.Add(new AttachmentInfo("yok.png", new byte[] { 1 }) { IsInline = true, InlineContentId = "yok" });
            // CreateNew with no argument uses the common settings configured above.
            NMail.DefaultMailClient.CreateNew().SendMail(mail);

            var data = Received().Data;
            // The plain-text body is sent unchanged between line breaks.
            Assert.Contains("\r\nMerhaba\r\n", data);
            Assert.Contains("filename=ek.txt", data);
            // The inline part on a plain-text mail does not reach the message, while the normal
            // attachment does.
            Assert.DoesNotContain("yok.png", data);

            // CreateNew with its own settings works without credentials and leaves the common
            // settings as they are. The listener now holds two mails.
            NMail.DefaultMailClient.CreateNew(new MailSettings { Server = "127.0.0.1", Port = _smtp.Port }).SendMail(NewMail());
            Assert.Equal(2, _smtp.Received.Length);
        }

        [Fact]
        public void NMailSmtpClientSendsHtmlBodyWithoutItsInlineParts()
        {
            // The inline parts go into the HTML view as linked resources, which Mono's SmtpClient
            // leaves out of the message it sends: only the HTML body can be seen here.
            var mail = NewMail(html: true);
            mail.Attachments.Add(new AttachmentInfo("logo.png", new byte[] { 4, 5 }) { IsInline = true, InlineContentId = "logo" });

            NMail.DefaultMailClient.CreateNew(SmtpSettings()).SendMail(mail);

            var data = Received().Data;
            // Headers keep the case they were sent in, so this check is case-sensitive.
            Assert.Contains("Content-Type: text/html", data);
            Assert.Contains("cid:logo", data);
        }

        [Fact]
        public void AttachmentLoadsItsFileOnRequest()
        {
            var file = _folder.File("sonra.txt", "sonra");

            // With false, the constructor records only the file name, and Content stays null until
            // LoadContent reads the file.
            var attachment = new AttachmentInfo(file, false);
            Assert.Null(attachment.Content);
            attachment.LoadContent();

            Assert.Equal("sonra.txt", attachment.Name);
            Assert.Equal("sonra", Encoding.UTF8.GetString(attachment.Content));
            // LoadContent on an attachment with no file name throws rather than leaving Content
            // empty.
            Assert.Equal("FileName not assigned", Assert.Throws<Exception>(() => new AttachmentInfo().LoadContent()).Message);
        }

        [Fact]
        public void ExchangeClientDeliversAndSavesACopyWhenAsked()
        {
            var client = new ExchangeClient();
            client.Configure(ExchangeSettings());
            var mail = NewMail();
            // ExchangeClient still delivers an inline attachment on a plain-text mail, writing its
            // content id and Base64 content into the item.
            mail.Attachments.Add(new AttachmentInfo("ek.txt", Encoding.UTF8.GetBytes("ek")) { IsInline = true, InlineContentId = "ek" });

            client.SendMail(mail);

            // Every recipient, Bcc included, gets its own Inbox item. The To line joins the To
            // addresses with semicolons.
            foreach (var recipient in new[] { "alici1@ornek.com", "alici2@ornek.com", "bilgi@ornek.com", "gizli@ornek.com" })
            {
                var item = Assert.Single(Items(recipient, "Inbox"));
                Assert.Contains("From: gonderen@ornek.com", item);
                Assert.Contains("To: alici1@ornek.com; alici2@ornek.com", item);
                Assert.Contains("Subject: Konu", item);
                Assert.Contains("BodyType: Text", item);
                Assert.Contains("Attachment: ek.txt; IsInline=True; ContentId=ek; Content=" + Convert.ToBase64String(Encoding.UTF8.GetBytes("ek")), item);
                // The body follows a blank line after the header lines, using the platform line
                // ending.
                Assert.EndsWith(Environment.NewLine + Environment.NewLine + "Merhaba", item);
            }
            // Without SaveCopyOfSentMails, nothing goes to the sender's SentItems.
            Assert.Empty(Items("gonderen@ornek.com", "SentItems"));

            var copying = new ExchangeClient();
            copying.Configure(ExchangeSettings(saveCopy: true));
            copying.SendMail(NewMail(html: true));
            Assert.Contains("BodyType: HTML", Assert.Single(Items("gonderen@ornek.com", "SentItems")));
            // The first recipient now has two Inbox items, one from each client.
            Assert.Equal(2, Items("alici1@ornek.com", "Inbox").Length);
        }

        [Fact]
        public void ExchangeClientValidatesTheMessage()
        {
            var settings = ExchangeSettings();
            // The lenient client below uses the default settings and accepts a mail with no
            // subject. These two lines are what make this client reject such mails.
            settings.AllowMessagesWithoutSubject = false;
            settings.AllowMessagesWithoutText = false;
            var client = new ExchangeClient();
            client.Configure(settings);

            // A mail with no To, Cc or Bcc recipient is rejected with this message.
            Assert.Equal("At least one recipient (to, cc or bcc) is required",
                Assert.Throws<Exception>(() => client.SendMail(new MailInfo { From = "a@ornek.com", Subject = "s", Body = "b" })).Message);
            var noBody = NewMail();
            noBody.Body = "";
            // An empty body and a null subject each fail with their own message.
            Assert.Equal("Your mail settings do not allow mails with empy message", Assert.Throws<Exception>(() => client.SendMail(noBody)).Message);
            var noSubject = NewMail();
            noSubject.Subject = null;
            Assert.Equal("Your mail settings do not allow mails with empy subhect", Assert.Throws<Exception>(() => client.SendMail(noSubject)).Message);
            // The rejected mails left nothing in the first recipient's Inbox.
            Assert.Empty(Items("alici1@ornek.com", "Inbox"));

            var lenient = new ExchangeClient();
            lenient.Configure(ExchangeSettings());
            lenient.SendMail(noSubject);
            Assert.Single(Items("alici1@ornek.com", "Inbox"));
        }

        [Fact]
        public void ExchangeClientConfigurationRules()
        {
            var client = new ExchangeClient();

            Assert.Throws<ArgumentNullException>(() => client.Configure(null));
            Assert.Equal("Mail server credentials are required",
                Assert.Throws<Exception>(() => client.Configure(new ExchangeSettings { Server = "file:///tmp" })).Message);
            // Configure accepts only ExchangeSettings; plain SMTP settings raise
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => client.Configure(SmtpSettings()));

            client.Configure(ExchangeSettings());
            Assert.Equal("Mail client has already been configured", Assert.Throws<Exception>(() => client.Configure(ExchangeSettings())).Message);
        }

        [Fact]
        public void NMailExchangeClientSendsMailAppointmentsAndTasks()
        {
            // NMail keeps its common settings for the process: this is the one test that configures it.
            Assert.Equal("Mail client has not been configured", Assert.Throws<Exception>(() => NMail.ExchangeClient.CreateNew()).Message);
            Assert.Equal("Mail server address is required",
                Assert.Throws<Exception>(() => NMail.ExchangeClient.Configure(new ExchangeSettings { UserName = "k", Password = "p" })).Message);
            // With saveCopy, the common settings put a copy of each mail in the sender's
            // SentItems, checked just below.
            NMail.ExchangeClient.Configure(ExchangeSettings(saveCopy: true));
            Assert.True(NMail.ExchangeClient.Configured);
            Assert.Equal("Mail client has already been configured",
                Assert.Throws<Exception>(() => NMail.ExchangeClient.Configure(ExchangeSettings())).Message);

            NMail.ExchangeClient.CreateNew().SendMail(NewMail());
            // The Bcc recipient receives the mail as well.
            Assert.Single(Items("gizli@ornek.com", "Inbox"));
            Assert.Single(Items("gonderen@ornek.com", "SentItems"));

            var appointment = new AppointmentInfo
            {
                Subject = "Toplantı",
                Body = "Gündem",
                Start = new DateTime(2026, 12, 21, 9, 0, 0),
                End = new DateTime(2026, 12, 21, 10, 0, 0),
                Location = "Salon 1",
                SaveCopy = true
            };
            appointment.RequiredAttendees.Add("katilimci@ornek.com");
            appointment.OptionalAttendees.Add("istege@ornek.com");
            // The invitation goes to both required and optional attendees. With SaveCopy, the
            // appointment also lands in the Calendar of the user in the settings.
            NMail.ExchangeClient.CreateNew().SendAppointment(appointment);

            var invitation = Assert.Single(Items("istege@ornek.com", "Inbox"));
            Assert.Contains("Item: Appointment", invitation);
            // Times are written year first with a 24-hour clock.
            Assert.Contains("Start: 2026-12-21 09:00:00", invitation);
            Assert.Contains("Location: Salon 1", invitation);
            Assert.Contains("RequiredAttendees: katilimci@ornek.com", invitation);
            Assert.Single(Items("katilimci@ornek.com", "Inbox"));
            Assert.Contains("Subject: Toplantı", Assert.Single(Items("yonetici@ornek.com", "Calendar")));

            appointment.SaveCopy = false;
            // With SaveCopy off, no Calendar item is added, yet attendees still get the
            // invitation, so the required attendee now has two Inbox items.
            NMail.ExchangeClient.CreateNew(ExchangeSettings()).SendAppointment(appointment);
            Assert.Single(Items("yonetici@ornek.com", "Calendar"));
            Assert.Equal(2, Items("katilimci@ornek.com", "Inbox").Length);

            var task = new TaskInfo { Subject = "Görev", Body = "Yapılacak", DueDate = new DateTime(2026, 12, 31), IsReminderSet = true, RemindeMinutesBeforeStart = 15 };
            task.AssignTo.AddRange(new[] { "sahip@ornek.com", "yardimci@ornek.com" });
            var tasks = NMail.ExchangeClient.CreateNew();
            // Each name in AssignTo gets its own Tasks item, and the first assignee's item names
            // it as Owner.
            tasks.SendTask(task);

            var owned = Assert.Single(Items("sahip@ornek.com", "Tasks"));
            Assert.Contains("Owner: sahip@ornek.com", owned);
            Assert.Contains("DueDate: 2026-12-31 00:00:00", owned);
            Assert.Contains("ReminderMinutesBeforeStart: 15", owned);
            Assert.Contains("Subject: Görev", Assert.Single(Items("yardimci@ornek.com", "Tasks")));

            // The same client acts for its own user again after a task.
            appointment.SaveCopy = true;
            // After sending a task, the same client again saves the appointment to the settings
            // user's Calendar, not to an assignee's.
            tasks.SendAppointment(appointment);
            Assert.Equal(2, Items("yonetici@ornek.com", "Calendar").Length);
            Assert.Empty(Items("sahip@ornek.com", "Calendar"));
        }
    }
}
