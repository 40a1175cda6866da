using Dorlevel.Framework.Mail.Common;

namespace Dorlevel.Framework.Mail.Base
{
    /// <summary>
    /// Objects that contain mail sending logic
    /// </summary>
    public interface IMailSender
    {
        /// <summary>
        /// Sends message
        /// </summary>
        /// <param name="message">mail info</param>
        void SendMail(MailInfo message);
    }
}
