using System.Runtime.Serialization;

namespace Dorlevel.Framework.Mail.Common
{
    /// <summary>
    /// Mail client settings
    /// </summary>
    [System.Serializable]
    [DataContract]
    public class MailSettings : System.ICloneable
    {
        /// <summary>
        /// Mail server address [and port]
        /// </summary>
        [DataMember]
        public string Server { get; set; }
        /// <summary>
        /// Mail server port
        /// </summary>
        [DataMember]
        public int Port { get; set; }
        /// <summary>
        /// True if SSL support is needed. (mail server might not require this)
        /// </summary>
        [DataMember]
        public bool SSL { get; set; }
        /// <summary>
        /// Username used for authenticating to the mail server.
        /// </summary>
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// Password used for authenticating to the mail server.
        /// </summary>
        [DataMember]
        public string Password { get; set; }
        /// <summary>
        /// True if sending emails without subject is allowed
        /// </summary>
        [DataMember]
        public bool AllowMessagesWithoutSubject { get; set; }
        /// <summary>
        /// True if sending emails whitout (html or plain text) body is allowed
        /// </summary>
        [DataMember]
        public bool AllowMessagesWithoutText { get; set; }
        /// <summary>
        /// Basic constructor of MailSettings
        /// </summary>
        public MailSettings()
        {
            AllowMessagesWithoutSubject = true;
            AllowMessagesWithoutText = true;
        }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
