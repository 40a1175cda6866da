/*
 * Holds mail sending settings passed through a data contract: the default mail client, SMTP and
 * Exchange server addresses with the Exchange version, user name and password, port, SSL and
 * sender address, plus flags that allow mails without a subject or content and that save Exchange
 * copies of sent mail.
 */
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Dorlevel.Framework.Mail.Common;
using Dorlevel.Framework.Mail.Clients;

namespace Dorlevel.Framework.SsoService.SsoContracts.DTO
{  
    /// <summary>
    /// SSO Mail Ayarları için sınıf
    /// </summary>
    [DataContract]
    public class MailSettingsDTO
    {
        [DataMember]
        public MailClientType DefaultMailClient { get; set; }

        [DataMember]
        public string MailSmtpAddr { get; set; }

        [DataMember]
        public string MailExchAddr { get; set; }

        [DataMember]
        public ExchangeServerVersion MailExchVer { get; set; }

        [DataMember]
        public string MailUserName { get; set; }

        [DataMember]
        public string MailUserPass { get; set; }

        [DataMember]
        public int MailServerPort { get; set; }

        [DataMember]
        public bool MailAllowNoSubject { get; set; }

        [DataMember]
        public bool MailAllowNoContent { get; set; }

        [DataMember]
        public bool MailExchSaveCopyForSent { get; set; }

        [DataMember]
        public bool MailSsl { get; set; }

        [DataMember]
        public string MailFrom { get; set; }
    }
}
