using System.Runtime.Serialization;

namespace Dorlevel.Framework.Mail.Clients
{
    /// <summary>
    /// Exchange client settings
    /// </summary>
    [System.Serializable]
    [DataContract(Name = "exhangeSettings", Namespace = "http://www.vendor.example/Common")]
    public class ExchangeSettings : Common.MailSettings, System.ICloneable
    {
        /// <summary>
        /// Microsoft Exchange Server version. 
        /// </summary>
        [DataMember(Name = "version")]
        public ExchangeServerVersion Version { get; set; }

        /// <summary>
        /// True if a copy of messages sent should be saved by default
        /// </summary>
        [DataMember(Name = "saveCopyOfSentMails")]
        public bool SaveCopyOfSentMails { get; set; }
    }
}
