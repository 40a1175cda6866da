/*
 * Sends a MailInfo message through Exchange Web Services. Configure runs once per instance, checks
 * the settings and keeps a clone, which must be an ExchangeSettings. The first SendMail lazily
 * builds one ExchangeService from those settings under a lock. Each call checks the MailInfo
 * against the settings, maps it onto an EmailMessage bound to that service and sends it, saving a
 * copy when the settings ask for it. A static constructor installs the certificate check that
 * those HTTPS calls go through.
 */
using System;
using System.Collections.Generic;
using Microsoft.Exchange.WebServices.Data;
using Dorlevel.Framework.Mail.Base;
using Dorlevel.Framework.Mail.Common;
using System.Net;
using System.Net.Security;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Mail.Clients
{
    /// <summary>
    /// This class will used for sending emails via exchange web services.
    /// </summary>
    public class ExchangeClient : IMailSender
    {
        #region fields
        /// <summary>
        /// Mail settings
        /// </summary>
        private ExchangeSettings _settings;

        /// <summary>
        /// Determine whether configured (thus withing the framework, some code)
        /// </summary>
        private bool _configured;

        /// <summary>
        /// Exchange web services
        /// </summary>
        private ExchangeService _service;

        /// <summary>
        /// Mutex used for thread safety.
        /// </summary>
        private static object mutex;
        #endregion

        #region constructors
        /// <summary>
        /// This runs once per process, before the type is first used. The ServicePointManager
        /// callback is process-wide, so it applies to every HTTPS connection in the application and
        /// replaces any callback set earlier.
        /// </summary>
        static ExchangeClient()
        {
            // Because mutex is static, one lock guards service creation across all ExchangeClient
            // instances.
            mutex = new object();

            //assigns a ssl certificate validator that accepts only valid certificates
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(
                (object obj, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, SslPolicyErrors errors) => { return errors == SslPolicyErrors.None; });
        }
        #endregion

        #region Mail Client Implementation
        /// <summary>
        /// Configuration method.
        /// </summary>
        /// <param name="settings">Settings.</param>
        public void Configure(MailSettings settings)
        {
            if (_configured) { throw new Exception("Mail client has already been configured"); } //in here I have no idea whether this condition really matters.

            if (settings.NotAssigned()) { throw new ArgumentNullException("settings"); }

            if (settings.Server.NotAssigned()) { throw new Exception("Mail server address is required"); }
            if (settings.UserName.NotAssigned() || settings.Password.NotAssigned()) { throw new Exception("Mail server credentials are required"); }

            // The cast requires the passed settings to be an ExchangeSettings. Any other
            // MailSettings throws InvalidCastException here, before the client is marked
            // configured.
            _settings = (ExchangeSettings)settings.Clone(); //clone to copy

            _configured = true;
        }

        /// <summary>
        /// Sends mail via exchange web services method.
        /// </summary>
        /// <param name="message">The message to send.</param>
        public void SendMail(MailInfo message)
        {
            // Configure must have run first, because otherwise _settings is null when the service
            // is built.
            ExchangeService service = GetExchangeClient();

            ValidateEmailMessage(message);

            EmailMessage exchangeMessage = MapToExchangeMessage(service, message);

            // SendAndSaveCopy keeps a copy in the sender's Sent Items folder, while Send keeps
            // none.
            if (_settings.SaveCopyOfSentMails)
            {
                exchangeMessage.SendAndSaveCopy();
            }
            else
            {
                exchangeMessage.Send();
            }
        }

        /// <summary>
        /// Gets the exchange client instance.
        /// </summary>
        /// <returns>The ExchangeClient instance.</returns>
        private ExchangeService GetExchangeClient()
        {
            // The outer check skips the lock once a service exists. The inner check stops a thread
            // that was waiting on the lock from building a second service.
            if (_service.NotAssigned())
            {
                lock (mutex)
                {
                    if (_service.NotAssigned())
                    {
                        ExchangeService service = new ExchangeService((ExchangeVersion)_settings.Version); //version
                        // Server must be an absolute service URL rather than a bare host name,
                        // because new Uri throws UriFormatException otherwise.
                        service.Url = new Uri(_settings.Server); //server path
                        service.Credentials = new WebCredentials(_settings.UserName, _settings.Password); //credentials
                        // Assigned last, so that a thread that skips the lock sees a complete service.
                        _service = service;
                    }

                }

            }
            // Later SendMail calls on this instance reuse this service, with the version, URL and
            // credentials read on first use.
            return _service;
        }

        /// <summary>
        /// Determines whether given message data is acceptable to send as mail.
        /// </summary>
        /// <param name="message">Same parameter as mail send method</param>
        private void ValidateEmailMessage(MailInfo message)
        {
            if (message.ToRecipients.IsEmpty() && message.CcRecipients.IsEmpty() && message.BccRecipients.IsEmpty()) { throw new Exception("At least one recipient (to, cc or bcc) is required"); }

            if (!_settings.AllowMessagesWithoutText && message.Body.NotAssigned()) { throw new Exception("Your mail settings do not allow mails with empy message"); }
            if (!_settings.AllowMessagesWithoutSubject && message.Subject.NotAssigned()) { throw new Exception("Your mail settings do not allow mails with empy subhect"); }
        }

        /// <summary>
        /// Maps client message to the exchange message
        /// </summary>
        /// <param name="service">Exchange service instance.</param>
        /// <param name="message">Message to convert.</param>
        /// <returns>EmailMessage instance.</returns>
        private EmailMessage MapToExchangeMessage(ExchangeService service, MailInfo message)
        {
            // The message is bound to the given service, which Send and SendAndSaveCopy later use
            // to reach the server.
            EmailMessage email = new EmailMessage(service);

            #region basics
            email.Subject = message.Subject;
            // IsHtml picks the body type, so HTML markup sent with IsHtml false arrives as literal
            // text.
            email.Body = new MessageBody() { BodyType = message.IsHtml ? BodyType.HTML : BodyType.Text, Text = message.Body };

            email.From = new EmailAddress(message.From);
            #endregion

            #region recipients
            if (!message.ToRecipients.IsEmpty()) { email.ToRecipients.AddRange(message.ToRecipients); }
            if (!message.CcRecipients.IsEmpty()) { email.CcRecipients.AddRange(message.CcRecipients); }
            if (!message.BccRecipients.IsEmpty()) { email.BccRecipients.AddRange(message.BccRecipients); }
            #endregion

            #region attachments
            if (!message.Attachments.IsEmpty())
            {
                foreach (var attachment in message.Attachments)
                {
                    // The byte content is attached under Name. IsInline and ContentId then let an
                    // HTML body show the part through a cid: reference.
                    FileAttachment a = email.Attachments.AddFileAttachment(attachment.Name, attachment.Content);
                    a.IsInline = attachment.IsInline;
                    a.ContentId = attachment.InlineContentId;
                }
            }
            #endregion

            return email;
        }
        #endregion
    }
}
