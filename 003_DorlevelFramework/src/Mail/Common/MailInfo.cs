using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.Mail.Common
{
    [System.Serializable]
    [DataContract(Name = "emailData", Namespace = "http://www.vendor.example/Common")]
    public class MailInfo
    {
        /// <summary>
        /// Subject of message
        /// </summary>
        [DataMember(Name = "subject")]
        public string Subject { get; set; }
        /// <summary>
        /// Body of message
        /// </summary>
        [DataMember(Name = "text")]
        public string Body { get; set; }

        /// <summary>
        /// Sender
        /// </summary>
        [DataMember(Name = "from")]
        public string From { get; set; }

        /// <summary>
        /// Recipients (To)
        /// </summary>
        [DataMember(Name = "toRecipients")]
        public List<string> ToRecipients { get; set; }

        /// <summary>
        /// Recipients (Cc)
        /// </summary>
        [DataMember(Name = "ccRecipients")]
        public List<string> CcRecipients { get; set; }

        /// <summary>
        /// Recipients (Bcc)
        /// </summary>
        [DataMember(Name = "bccRecipients")]
        public List<string> BccRecipients { get; set; }

        /// <summary>
        /// True if content is in html format
        /// </summary>
        [DataMember(Name = "isHtml")]
        public bool IsHtml { get; set; }

        /// <summary>
        /// Attachments.
        /// </summary>
        [DataMember(Name = "attachments")]
        public List<AttachmentInfo> Attachments { get; set; }

        public MailInfo()
        {
            ToRecipients = new List<string>();
            CcRecipients = new List<string>();
            BccRecipients = new List<string>();
            Attachments = new List<AttachmentInfo>();
        }
    }
}
