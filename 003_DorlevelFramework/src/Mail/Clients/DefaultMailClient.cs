/*
 * Sends a MailInfo message over SMTP through System.Net.Mail. Configure must run once first: it
 * checks the settings and keeps a private clone of them, and a second call throws. Each SendMail
 * call then builds a fresh SmtpClient from the stored settings, maps the MailInfo onto a new
 * MailMessage with its recipients and attachments, and sends it synchronously.
 */
using System;
using System.Net.Mail;
using System.Net;
using Dorlevel.Framework.Mail.Base;
using Dorlevel.Framework.Mail.Common;
using Dorlevel.Framework.Utils.Extensions;
using System.IO;

namespace Dorlevel.Framework.Mail.Clients
{
    /// <summary>
    /// This class will used for sending mails within the default smtp mail method.
    /// </summary>
    public class DefaultMailClient : IMailSender
    {
        #region fields
        /// <summary>
        /// Mail settings
        /// </summary>
        private MailSettings _settings;

        /// <summary>
        /// Determine whether configured (thus withing the framework, some code)
        /// </summary>
        private bool _configured;
        #endregion

        #region Mail Client Implementation
        /// <summary>
        /// Configuration method.
        /// </summary>
        /// <param name="settings">Settings.</param>
        public void Configure(MailSettings settings)
        {
            // Configuration happens once per instance, so any second call throws, even with
            // identical settings.
            if (_configured) { throw new Exception("Mail client has already been configured"); } //in here I have no idea whether this condition really matters.

            if (settings.NotAssigned()) { throw new ArgumentNullException("settings"); }

            if (settings.Server.NotAssigned()) { throw new Exception("Mail server address is required"); }
            if (settings.UserName.NotAssigned() || settings.Password.NotAssigned()) { throw new Exception("Mail server credentials are required"); }

            // The clone keeps later changes to the caller's settings object from reaching this
            // client.
            _settings = (MailSettings)settings.Clone(); //clone to copy

            // The flag is set only after every check has passed, so a call that throws leaves the
            // client unconfigured and it can be configured again.
            _configured = true;
        }

        /// <summary>
        /// Sends mail via Smtp method.
        /// </summary>
        /// <param name="message">The message to send.</param>
        public void SendMail(MailInfo message)
        {
            // Configure must have run first, because until then _settings is null and building the
            // client fails.
            using (SmtpClient client = CreateSmtpClient())
            using (MailMessage mailMessage = MapToSmtpMailMessage(message))
                client.Send(mailMessage);
        }

        /// <summary>
        /// Maps given message as smtp mail client message
        /// </summary>
        /// <param name="mailInfo">The message to convert.</param>
        /// <returns>Converted smtp mail message.</returns>
        private MailMessage MapToSmtpMailMessage(MailInfo mailInfo)
        {
            MailMessage mailMessage = new MailMessage();

            #region adresses
            mailMessage.Subject = mailInfo.Subject;
            mailMessage.Body = mailInfo.Body;
            mailMessage.IsBodyHtml = mailInfo.IsHtml;

            // From must be a valid address string, because MailAddress throws on a malformed one.
            mailMessage.From = new MailAddress(mailInfo.From);

            // MailAddressCollection parses each recipient string as it is added.
            if (!mailInfo.ToRecipients.IsEmpty()) { mailInfo.ToRecipients.ForEach(to => mailMessage.To.Add(to)); }
            if (!mailInfo.CcRecipients.IsEmpty()) { mailInfo.CcRecipients.ForEach(cc => mailMessage.CC.Add(cc)); }
            if (!mailInfo.BccRecipients.IsEmpty()) { mailInfo.BccRecipients.ForEach(bcc => mailMessage.Bcc.Add(bcc)); }
            #endregion

            #region attachments
            if (!mailInfo.Attachments.IsEmpty())
            {
                foreach (var attachment in mailInfo.Attachments)
                {
                    // Each attachment reads from its own MemoryStream over the byte content, and
                    // Name becomes the attachment's name.
                    System.Net.Mail.Attachment a = new System.Net.Mail.Attachment(new MemoryStream(attachment.Content), attachment.Name);

                    // ContentId lets an HTML body refer to this part through a cid: reference, and
                    // Inline marks it for display inside the body. Mono refuses a null ContentId.
                    if (attachment.InlineContentId.Assigned()) a.ContentId = attachment.InlineContentId;
                    a.ContentDisposition.Inline = attachment.IsInline;

                    mailMessage.Attachments.Add(a);
                }
            }
            #endregion

            return mailMessage;
        }

        /// <summary>
        /// Creates smtp client as per given settings.
        /// </summary>
        /// <returns>Smtp Client instance</returns>
        private SmtpClient CreateSmtpClient()
        {
            // Server is used as a plain host name with a separate Port, and the stored user name
            // and password are always sent as explicit credentials.
            return new SmtpClient()
            {
                Host = _settings.Server, //server
                Port = _settings.Port, //port
                EnableSsl = _settings.SSL, //ssl enable
                Credentials = new NetworkCredential(_settings.UserName, _settings.Password)
            };
        }
        #endregion
    }
}
