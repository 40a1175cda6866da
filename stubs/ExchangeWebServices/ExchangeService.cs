/*
 * Stand-in for the Exchange Web Services managed API (Microsoft.Exchange.WebServices.Data), which
 * no package registry serves here. It holds only what the framework's Exchange mail clients call.
 * The Exchange server itself is not rebuilt: ExchangeService.Url is a file: URI naming a folder
 * with one folder per mailbox (its e-mail address), and each mailbox keeps its well-known folders
 * (Inbox, SentItems, Calendar, Tasks) as sub-folders holding one plain text file per item.
 */
using System;
using System.IO;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum ExchangeVersion
    {
        Exchange2007_SP1,
        Exchange2010,
        Exchange2010_SP1,
        Exchange2010_SP2,
        Exchange2013,
        Exchange2013_SP1
    }

    public enum ConnectingIdType
    {
        SmtpAddress
    }

    public class WebCredentials
    {
        public WebCredentials(string username, string password)
        {
            UserName = username;
        }

        internal string UserName { get; private set; }
    }

    public class ImpersonatedUserId
    {
        public ImpersonatedUserId(ConnectingIdType idType, string id)
        {
            Id = id;
        }

        internal string Id { get; private set; }
    }

    public class ExchangeService
    {
        public ExchangeService(ExchangeVersion requestedServerVersion)
        {
        }

        public Uri Url { get; set; }

        public WebCredentials Credentials { get; set; }

        public ImpersonatedUserId ImpersonatedUserId { get; set; }

        /// <summary>
        /// The mailbox the service acts for: the impersonated user, else the credentials' user.
        /// </summary>
        internal string CurrentMailbox
        {
            get
            {
                if (ImpersonatedUserId != null)
                    return ImpersonatedUserId.Id;
                if (Credentials != null)
                    return Credentials.UserName;
                throw new InvalidOperationException("The service has no credentials.");
            }
        }

        /// <summary>
        /// Stores an item's text as a new file in a folder of a mailbox.
        /// </summary>
        internal void Store(string mailbox, WellKnownFolderName folder, string text)
        {
            if (Url == null || !Url.IsFile)
                throw new InvalidOperationException("The service Url must be a file: URI naming the mailbox folder.");
            if (string.IsNullOrEmpty(mailbox))
                throw new InvalidOperationException("A mailbox address is required.");

            var folderPath = Path.Combine(Url.LocalPath, mailbox, folder.ToString());
            Directory.CreateDirectory(folderPath);
            var fileName = string.Format("{0:yyyyMMdd_HHmmss_fff}_{1:N}.txt", DateTime.Now, Guid.NewGuid());
            File.WriteAllText(Path.Combine(folderPath, fileName), text);
        }
    }
}
