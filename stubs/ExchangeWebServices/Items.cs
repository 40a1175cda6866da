/*
 * Stand-in for the Exchange Web Services managed API: the items, bodies, addresses, attachments and
 * folder ids that the framework's Exchange mail clients use. Sending or saving an item writes it as
 * readable text into the mailbox folders of its ExchangeService (see ExchangeService.cs).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Microsoft.Exchange.WebServices.Data
{
    public enum BodyType
    {
        HTML,
        Text
    }

    public enum WellKnownFolderName
    {
        Calendar,
        Inbox,
        SentItems,
        Tasks
    }

    public enum SendInvitationsMode
    {
        SendOnlyToAll,
        SendToAllAndSaveCopy
    }

    public class MessageBody
    {
        public BodyType BodyType { get; set; }

        public string Text { get; set; }
    }

    public class EmailAddress
    {
        public EmailAddress(string smtpAddress)
        {
            Address = smtpAddress;
        }

        public string Address { get; set; }

        public override string ToString()
        {
            return Address;
        }
    }

    public class Mailbox
    {
        public Mailbox(string smtpAddress)
        {
            Address = smtpAddress;
        }

        public string Address { get; set; }
    }

    public class FolderId
    {
        public FolderId(WellKnownFolderName folderName, Mailbox mailbox)
        {
            FolderName = folderName;
            Mailbox = mailbox;
        }

        public WellKnownFolderName FolderName { get; private set; }

        public Mailbox Mailbox { get; private set; }
    }

    public class EmailAddressCollection : List<EmailAddress>
    {
        public void Add(string smtpAddress)
        {
            Add(new EmailAddress(smtpAddress));
        }

        public void AddRange(IEnumerable<string> smtpAddresses)
        {
            AddRange(smtpAddresses.Select(a => new EmailAddress(a)));
        }

        public override string ToString()
        {
            return string.Join("; ", this.Select(a => a.Address));
        }
    }

    public class FileAttachment
    {
        internal FileAttachment(string name, byte[] content)
        {
            Name = name;
            Content = content;
        }

        public string Name { get; private set; }

        public byte[] Content { get; private set; }

        public bool IsInline { get; set; }

        public string ContentId { get; set; }
    }

    public class AttachmentCollection : List<FileAttachment>
    {
        public FileAttachment AddFileAttachment(string name, byte[] content)
        {
            var attachment = new FileAttachment(name, content);
            Add(attachment);
            return attachment;
        }
    }

    public abstract class Item
    {
        protected Item(ExchangeService service)
        {
            Service = service;
        }

        protected ExchangeService Service { get; private set; }

        public string Subject { get; set; }

        public MessageBody Body { get; set; }

        /// <summary>
        /// The item as text: one "Name: value" line a field, then the body after a blank line.
        /// </summary>
        protected string Format(string kind, params KeyValuePair<string, object>[] fields)
        {
            var text = new StringBuilder();
            text.AppendLine("Item: " + kind);
            foreach (var field in fields)
                text.AppendLine(field.Key + ": " + field.Value);
            text.AppendLine("Subject: " + Subject);
            text.AppendLine("BodyType: " + (Body != null ? Body.BodyType.ToString() : string.Empty));
            text.AppendLine();
            text.Append(Body != null ? Body.Text : string.Empty);
            return text.ToString();
        }

        protected static KeyValuePair<string, object> Field(string name, object value)
        {
            return new KeyValuePair<string, object>(name, value);
        }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service)
            : base(service)
        {
            ToRecipients = new EmailAddressCollection();
            CcRecipients = new EmailAddressCollection();
            BccRecipients = new EmailAddressCollection();
            Attachments = new AttachmentCollection();
        }

        public EmailAddress From { get; set; }

        public EmailAddressCollection ToRecipients { get; private set; }

        public EmailAddressCollection CcRecipients { get; private set; }

        public EmailAddressCollection BccRecipients { get; private set; }

        public AttachmentCollection Attachments { get; private set; }

        /// <summary>
        /// Delivers the message into the Inbox of each recipient.
        /// </summary>
        public void Send()
        {
            // With no recipients this stores nothing and returns, whereas an Exchange server
            // rejects sending a message that has none.
            var text = ToText();
            foreach (var recipient in ToRecipients.Concat(CcRecipients).Concat(BccRecipients).Select(a => a.Address).Distinct(StringComparer.OrdinalIgnoreCase))
                Service.Store(recipient, WellKnownFolderName.Inbox, text);
        }

        /// <summary>
        /// Sends the message and keeps a copy in the sender's Sent Items.
        /// </summary>
        public void SendAndSaveCopy()
        {
            Send();
            Service.Store(From != null ? From.Address : Service.CurrentMailbox, WellKnownFolderName.SentItems, ToText());
        }

        private string ToText()
        {
            var fields = new List<KeyValuePair<string, object>>
            {
                Field("From", From),
                Field("To", ToRecipients),
                Field("Cc", CcRecipients),
                Field("Bcc", BccRecipients)
            };
            foreach (var attachment in Attachments)
                fields.Add(Field("Attachment", string.Format("{0}; IsInline={1}; ContentId={2}; Content={3}",
                    attachment.Name, attachment.IsInline, attachment.ContentId, Convert.ToBase64String(attachment.Content ?? new byte[0]))));
            return Format("Message", fields.ToArray());
        }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service)
            : base(service)
        {
            RequiredAttendees = new EmailAddressCollection();
            OptionalAttendees = new EmailAddressCollection();
        }

        public DateTime Start { get; set; }

        public DateTime End { get; set; }

        public string Location { get; set; }

        public EmailAddressCollection RequiredAttendees { get; private set; }

        public EmailAddressCollection OptionalAttendees { get; private set; }

        /// <summary>
        /// Sends the invitation to the attendees' Inboxes, and keeps the appointment in the organiser's Calendar with SendToAllAndSaveCopy.
        /// </summary>
        public void Save(SendInvitationsMode sendInvitationsMode)
        {
            var text = Format("Appointment",
                Field("Organizer", Service.CurrentMailbox),
                Field("Start", Start.ToString("yyyy-MM-dd HH:mm:ss")),
                Field("End", End.ToString("yyyy-MM-dd HH:mm:ss")),
                Field("Location", Location),
                Field("RequiredAttendees", RequiredAttendees),
                Field("OptionalAttendees", OptionalAttendees));

            foreach (var attendee in RequiredAttendees.Concat(OptionalAttendees).Select(a => a.Address).Distinct(StringComparer.OrdinalIgnoreCase))
                Service.Store(attendee, WellKnownFolderName.Inbox, text);

            // With SendOnlyToAll nothing is kept in the organiser's Calendar here, unlike EWS,
            // where saving creates the appointment in the Calendar in either mode and the mode
            // only decides whether a copy of the invitations goes to Sent Items.
            if (sendInvitationsMode == SendInvitationsMode.SendToAllAndSaveCopy)
                Service.Store(Service.CurrentMailbox, WellKnownFolderName.Calendar, text);
        }
    }

    public class Task : Item
    {
        public Task(ExchangeService service)
            : base(service)
        {
        }

        public bool IsReminderSet { get; set; }

        public DateTime ReminderDueBy { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? DueDate { get; set; }

        public int ReminderMinutesBeforeStart { get; set; }

        private bool _saved;

        /// <summary>
        /// Stores the task in the Tasks folder of the service's mailbox.
        /// </summary>
        public void Save()
        {
            Save(new FolderId(WellKnownFolderName.Tasks, new Mailbox(Service.CurrentMailbox)));
        }

        /// <summary>
        /// Stores the task in the given folder of the given mailbox. A task is saved once.
        /// </summary>
        public void Save(FolderId parentFolderId)
        {
            if (_saved)
                throw new InvalidOperationException("The task has already been saved.");
            _saved = true;
            Store(parentFolderId);
        }

        /// <summary>
        /// Stores a copy of the saved task in the given folder of the given mailbox.
        /// </summary>
        public Item Copy(FolderId destinationFolderId)
        {
            if (!_saved)
                throw new InvalidOperationException("Only a saved task can be copied.");
            Store(destinationFolderId);
            return (Item)MemberwiseClone();
        }

        private void Store(FolderId parentFolderId)
        {
            Service.Store(parentFolderId.Mailbox.Address, parentFolderId.FolderName, Format("Task",
                Field("Owner", Service.CurrentMailbox),
                Field("StartDate", StartDate.HasValue ? StartDate.Value.ToString("yyyy-MM-dd HH:mm:ss") : string.Empty),
                Field("DueDate", DueDate.HasValue ? DueDate.Value.ToString("yyyy-MM-dd HH:mm:ss") : string.Empty),
                Field("IsReminderSet", IsReminderSet),
                Field("ReminderDueBy", ReminderDueBy.ToString("yyyy-MM-dd HH:mm:ss")),
                Field("ReminderMinutesBeforeStart", ReminderMinutesBeforeStart)));
        }
    }
}
