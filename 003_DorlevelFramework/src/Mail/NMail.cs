using System;
using System.Collections.Generic;
using System.Linq;
using Dorlevel.Framework.Mail.Base;
using Dorlevel.Framework.Mail.Clients;
using Dorlevel.Framework.Mail.Common;
using Dorlevel.Framework.Utils.Extensions;

namespace Dorlevel.Framework.Mail
{
    public class NMail
    {
        /// <summary>
        /// Message sender implementation that supports sending messages using SMTP protocol
        /// </summary>
        public class DefaultMailClient : IMailSender
        {
            #region private fields
            static MailSettings _commonSettings;
            static bool _configured;
            MailSettings _instanceSettings;
            #endregion
            #region public properties
            /// <summary>
            /// True if mail client has been configured
            /// </summary>
            public static bool Configured { get { return _configured; } }
            #endregion
            #region constructor
            /// <summary>
            /// Default private constructor for NMail class
            /// Class accepts an instance of <see cref="MailSettings"/> class
            /// </summary>
            /// <param name="settings">an instance of <see cref="MailSettings"/> class</param>
            private DefaultMailClient(MailSettings settings)
            {
                _instanceSettings = settings;
            }
            #endregion
            #region public methods
            /// <summary>
            /// Factory method to create a new Mail class. 
            /// This method can only be used after mail client has been configured.
            /// </summary>
            /// <returns>Returns an instance of NMail</returns>
            public static DefaultMailClient CreateNew()
            {
                if (_commonSettings.NotAssigned())
                    throw new Exception("Mail client has not been configured");

                return new DefaultMailClient(_commonSettings);
            }
            /// <summary>
            /// Factory method to create a new Mail class. 
            /// Other than CreateNew(), this method does not require that the mail client to be configured before being used.
            /// Any settings saved in this client's static values are not affected by this method.
            /// </summary>
            /// <returns>Returns an instance of NMail</returns>
            public static DefaultMailClient CreateNew(MailSettings settings)
            {
                return new DefaultMailClient(settings);
            }
            /// <summary>
            /// Configures a common MailSettings object to be used in all new instances of NMail class.
            /// Use CreateNew() and supply no settings as a parameter to use the common settings.
            /// </summary>
            /// <param name="settings">a common MailSettings object that is to be used in all new instances of NMail class</param>
            public static void Configure(MailSettings settings)
            {
                if (Configured)
                {
                    throw new Exception("Mail client has already been configured");
                }

                if (settings.NotAssigned())
                {
                    throw new ArgumentNullException("settings");
                }

                if (settings.Server.NotAssigned())
                {
                    throw new Exception("Mail server address is required");
                }
                if (settings.UserName.NotAssigned() || settings.Password.NotAssigned())
                {
                    throw new Exception("Mail server credentials are required");
                }

                _commonSettings = (MailSettings)settings.Clone();
                _configured = true;
            }
            /// <summary>
            /// Sends mail message via SMTP.
            /// </summary>
            /// <param name="message">the mail message to be sent</param>
            public void SendMail(MailInfo message)
            {
                using (var smtpClient = CreateSmtpClient())
                using (var smtpMessage = MapToSmtpMailMessage(message))
                    smtpClient.Send(smtpMessage);
            }
            #endregion        
            #region private methods
            /// <summary>
            /// Maps an instance of the MailInfo class to an instance of built-in MailMessage class
            /// </summary>
            /// <param name="mailInfo">an instance of the MailInfo class</param>
            /// <returns>an instance of built-in MailMessage class</returns>
            private System.Net.Mail.MailMessage MapToSmtpMailMessage(MailInfo mailInfo)
            {
                System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
                mailMessage.Subject = mailInfo.Subject;
                mailMessage.IsBodyHtml = mailInfo.IsHtml;
                mailMessage.From = new System.Net.Mail.MailAddress(mailInfo.From);

                if (mailMessage.IsBodyHtml)
                {
                    var alternateView = System.Net.Mail.AlternateView.CreateAlternateViewFromString(mailInfo.Body, null, "text/html");

                    foreach (var attachment in mailInfo.Attachments)
                    {
                        if (attachment.IsInline)
                        {
                            var inlineAttachment = new System.Net.Mail.LinkedResource(new System.IO.MemoryStream(attachment.Content));
                            inlineAttachment.ContentId = attachment.InlineContentId;
                            alternateView.LinkedResources.Add(inlineAttachment);
                        }
                        else
                        {
                            var mimeAttachment = new System.Net.Mail.Attachment(new System.IO.MemoryStream(attachment.Content), attachment.Name);
                            mailMessage.Attachments.Add(mimeAttachment);
                        }
                    }
                    mailMessage.AlternateViews.Add(alternateView);
                }
                else
                {
                    mailMessage.Body = mailInfo.Body;
                    if (!mailInfo.Attachments.IsEmpty())
                    {
                        foreach (var attachment in mailInfo.Attachments)
                        {
                            if (!attachment.IsInline)
                            {
                                var mimeAttachment = new System.Net.Mail.Attachment(new System.IO.MemoryStream(attachment.Content), attachment.Name);
                                mailMessage.Attachments.Add(mimeAttachment);
                            }
                        }
                    }
                }

                if (!mailInfo.ToRecipients.IsEmpty())
                    mailInfo.ToRecipients.ForEach(to => mailMessage.To.Add(to));

                if (!mailInfo.CcRecipients.IsEmpty())
                    mailInfo.CcRecipients.ForEach(cc => mailMessage.CC.Add(cc));

                if (!mailInfo.BccRecipients.IsEmpty())
                    mailInfo.BccRecipients.ForEach(bcc => mailMessage.Bcc.Add(bcc));

                return mailMessage;
            }
            /// <summary>
            /// Constructs a SmtpClient from user-provided settings to be used for sending messages.
            /// </summary>
            /// <returns>an instance of built-in SmtpClient class that can be used for sending messages</returns>
            private System.Net.Mail.SmtpClient CreateSmtpClient()
            {
                return new System.Net.Mail.SmtpClient()
                {
                    Host = _instanceSettings.Server,
                    Port = _instanceSettings.Port,
                    EnableSsl = _instanceSettings.SSL,
                    Credentials = new System.Net.NetworkCredential(_instanceSettings.UserName, _instanceSettings.Password),
                };
            }
            #endregion //private methods
        }
        /// <summary>
        /// Message sender implementation that supports sending messages using ExchangeServices
        /// </summary>
        public class ExchangeClient : IMailSender
        {
            #region private fields
            static ExchangeSettings _commonSettings;
            static bool _configured;
            private Microsoft.Exchange.WebServices.Data.ExchangeService _service;
            private ExchangeSettings _instanceSettings;
            #endregion
            #region public properties
            /// <summary>
            /// True if mail client has been configured
            /// </summary>
            public static bool Configured { get { return _configured; } }
            #endregion
            #region constructor
            /// <summary>
            /// Default private constructor for NMail class
            /// Class accepts an instance of <see cref="ExchangeSettings"/> class
            /// </summary>
            /// <param name="settings"></param>
            private ExchangeClient(ExchangeSettings settings)
            {
                _instanceSettings = settings;
            }

            static object mutex = new object();

            #endregion
            #region public methods
            /// <summary>
            /// Factory method to create a new Mail class. 
            /// This method can only be used after mail client has been configured.
            /// </summary>
            /// <returns>Returns an instance of NMail</returns>
            public static ExchangeClient CreateNew()
            {
                if (_commonSettings.NotAssigned())
                    throw new Exception("Mail client has not been configured");

                return new ExchangeClient(_commonSettings);
            }
            /// <summary>
            /// Factory method to create a new Mail class. 
            /// Other than CreateNew(), this method does not require that the mail client to be configured before being used.
            /// Any settings saved in this client's static values are not affected by this method.
            /// </summary>
            /// <param name="settings"></param>
            /// <returns>Returns an instance of NMail</returns>
            public static ExchangeClient CreateNew(ExchangeSettings settings)
            {
                return new ExchangeClient(settings);
            }

            /// <summary>
            /// Configures a common Exchange MailSettings object to be used in all new instances of NMail class.
            /// Use CreateNew() and supply no settings as a parameter to use the common settings.
            /// </summary>
            /// <param name="settings">a common ExchangeSettings object that is to be used in all new instances of NMail class</param>
            public static void Configure(MailSettings settings)
            {
                if (_configured)
                {
                    throw new Exception("Mail client has already been configured");
                }

                if (settings.NotAssigned())
                {
                    throw new ArgumentNullException("settings");
                }

                if (settings.Server.NotAssigned())
                {
                    throw new Exception("Mail server address is required");
                }
                if (settings.UserName.NotAssigned() || settings.Password.NotAssigned())
                {
                    throw new Exception("Mail server credentials are required");
                }

                _commonSettings = (ExchangeSettings)settings.Clone();
                _configured = true;
            }
            /// <summary>
            /// Sends a mail message using ExchangeServices
            /// </summary>
            /// <param name="message">message info</param>
            public void SendMail(MailInfo message)
            {
                var exchangeService = GetExchangeClient();
                ValidateEmailMessage(message);
                var exchangeMessage = MapToExchangeMessage(exchangeService, message);

                if (_instanceSettings.SaveCopyOfSentMails)
                {
                    exchangeMessage.SendAndSaveCopy();
                }
                else
                {
                    exchangeMessage.Send();
                }
            }
            /// <summary>
            /// Sends an appointment using Exchange Services
            /// </summary>
            /// <param name="appointment">Info about date, subject, attendees, etc.</param>
            public void SendAppointment(AppointmentInfo appointment)
            {
                var serviceObj = new Microsoft.Exchange.WebServices.Data.Appointment(GetExchangeClient());
                serviceObj.Subject = appointment.Subject;
                serviceObj.Body = new Microsoft.Exchange.WebServices.Data.MessageBody();
                serviceObj.Body.BodyType = appointment.IsHtml ? Microsoft.Exchange.WebServices.Data.BodyType.HTML : Microsoft.Exchange.WebServices.Data.BodyType.Text;
                serviceObj.Body.Text = appointment.Body;
                serviceObj.Start = appointment.Start;
                serviceObj.End = appointment.End;
                serviceObj.Location = appointment.Location;

                if (appointment.RequiredAttendees.Assigned())
                {
                    appointment.RequiredAttendees.ForEach(r => serviceObj.RequiredAttendees.Add(r));
                }

                if (appointment.OptionalAttendees.Assigned())
                {
                    appointment.OptionalAttendees.ForEach(o => serviceObj.OptionalAttendees.Add(o));
                }

                if (appointment.SaveCopy)
                {
                    serviceObj.Save(Microsoft.Exchange.WebServices.Data.SendInvitationsMode.SendToAllAndSaveCopy);
                }
                else
                {
                    serviceObj.Save(Microsoft.Exchange.WebServices.Data.SendInvitationsMode.SendOnlyToAll);
                }

            }

            /// <summary>
            /// Sends a task request using Exchange Services
            /// </summary>
            /// <param name="taskInfo">Task info</param>
            public void SendTask(TaskInfo taskInfo)
            {
                var serviceObj = GetExchangeClient();

                //impersonate task owner
                serviceObj.ImpersonatedUserId = new Microsoft.Exchange.WebServices.Data.ImpersonatedUserId(Microsoft.Exchange.WebServices.Data.ConnectingIdType.SmtpAddress, taskInfo.AssignTo[0]); //using primary user

                var task = new Microsoft.Exchange.WebServices.Data.Task(serviceObj);
                task.Subject = taskInfo.Subject;

                task.Body = new Microsoft.Exchange.WebServices.Data.MessageBody();
                task.Body.BodyType = taskInfo.IsHtml ? Microsoft.Exchange.WebServices.Data.BodyType.HTML : Microsoft.Exchange.WebServices.Data.BodyType.Text;
                task.Body.Text = taskInfo.Body;
                task.IsReminderSet = taskInfo.IsReminderSet;
                task.ReminderDueBy = taskInfo.RemindeDueBy;
                task.StartDate = taskInfo.StartDate;
                task.DueDate = taskInfo.DueDate;
                task.ReminderMinutesBeforeStart = taskInfo.RemindeMinutesBeforeStart;

                //save to the primary user
                task.Save();

                //save to other assigned users
                foreach (string userEmail in taskInfo.AssignTo.Skip(1))
                {
                    var folderId = new Microsoft.Exchange.WebServices.Data.FolderId(Microsoft.Exchange.WebServices.Data.WellKnownFolderName.Tasks, new Microsoft.Exchange.WebServices.Data.Mailbox(userEmail));
                    task.Copy(folderId);
                }
            }
            #endregion        
            #region private methods

            /// <summary>
            /// Creates a thread-safe, singleton Exchange Service object that is to be used during message-send operations.
            /// </summary>
            /// <returns>an instance of Exchange Service class</returns>
            private Microsoft.Exchange.WebServices.Data.ExchangeService GetExchangeClient()
            {
                if (_service.NotAssigned())
                {
                    lock (mutex)
                    {
                        if (_service.NotAssigned())
                        {
                            var service = new Microsoft.Exchange.WebServices.Data.ExchangeService((Microsoft.Exchange.WebServices.Data.ExchangeVersion)_instanceSettings.Version);
                            service.Url = new Uri(_instanceSettings.Server);
                            service.Credentials = new Microsoft.Exchange.WebServices.Data.WebCredentials(this._instanceSettings.UserName, this._instanceSettings.Password);
                            _service = service;
                        }
                    }
                }
                //acts for the configured user again after a task, whose owner SendTask impersonates
                _service.ImpersonatedUserId = null;
                return _service;
            }

            /// <summary>
            /// Validates an email message based on contents and quality. 
            /// Issues might be: no recipients found, no body found, no subject found, etc.
            /// </summary>
            /// <param name="message">Email message info that is to be shipped</param>
            private void ValidateEmailMessage(MailInfo message)
            {
                //make sure at least one recipient is set
                if (message.ToRecipients.IsEmpty() && message.CcRecipients.IsEmpty() && message.BccRecipients.IsEmpty())
                {
                    throw new Exception("At least one recipient (to, cc or bcc) is required");
                }
                //check for missing fields
                if (!_instanceSettings.AllowMessagesWithoutText && message.Body.NotAssigned())
                {
                    throw new Exception("Your mail settings do not allow mails with empy message");
                }
                if (!_instanceSettings.AllowMessagesWithoutSubject && message.Subject.NotAssigned())
                {
                    throw new Exception("Your mail settings do not allow mails with empy subhect");
                }
            }

            /// <summary>
            /// Maps Exchange email message to an instance of EmailMessage class that is to be shipped.
            /// </summary>
            /// <param name="service">Exchange service object used for shipping messages</param>
            /// <param name="message">message info</param>
            /// <returns>an instance of Exchange EmailMessage class</returns>
            private Microsoft.Exchange.WebServices.Data.EmailMessage MapToExchangeMessage(Microsoft.Exchange.WebServices.Data.ExchangeService service, MailInfo message)
            {
                Microsoft.Exchange.WebServices.Data.EmailMessage exchangeMessage = new Microsoft.Exchange.WebServices.Data.EmailMessage(service);
                exchangeMessage.Subject = message.Subject;
                exchangeMessage.Body = new Microsoft.Exchange.WebServices.Data.MessageBody()
                {
                    BodyType = message.IsHtml ? Microsoft.Exchange.WebServices.Data.BodyType.HTML : Microsoft.Exchange.WebServices.Data.BodyType.Text,
                    Text = message.Body,
                };
                exchangeMessage.From = new Microsoft.Exchange.WebServices.Data.EmailAddress(message.From);

                if (!message.ToRecipients.IsEmpty())
                {
                    exchangeMessage.ToRecipients.AddRange(message.ToRecipients);
                }
                if (!message.CcRecipients.IsEmpty())
                {
                    exchangeMessage.CcRecipients.AddRange(message.CcRecipients);
                }
                if (!message.BccRecipients.IsEmpty())
                {
                    exchangeMessage.BccRecipients.AddRange(message.BccRecipients);
                }
                if (!message.Attachments.IsEmpty())
                {
                    foreach (AttachmentInfo attachment in message.Attachments)
                    {
                        var exchangeAttachment = exchangeMessage.Attachments.AddFileAttachment(attachment.Name, attachment.Content);
                        exchangeAttachment.IsInline = attachment.IsInline;
                        exchangeAttachment.ContentId = attachment.InlineContentId;
                    }
                }
                return exchangeMessage;
            }
            #endregion //private methods
        }
    }
}
