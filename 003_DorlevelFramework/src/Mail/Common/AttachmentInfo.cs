using System.IO;
using Dorlevel.Framework.Utils.Extensions;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.Mail.Common
{
    [System.Serializable]
    [DataContract(Name = "attachment", Namespace = "http://www.vendor.example/Common")]
    public sealed class AttachmentInfo
    {
        private string _fileName;

        /// <summary>
        /// Attachment name
        /// </summary>
        [DataMember(Name = "name")]
        public string Name { get; set; }

        ///<summary>
        /// Attachment content
        ///</summary>
        [DataMember(Name = "content")]
        public byte[] Content { get; set; }

        /// <summary>
        /// Attachment inline
        /// </summary>
        [DataMember(Name = "isInline")]
        public bool IsInline { get; set; }

        /// <summary>
        /// Attachment inline content id
        /// </summary>
        [DataMember(Name = "inlineContentId")]
        public string InlineContentId { get; set; }

        /// <summary>
        /// Attachment file name
        /// <para>Use in internal logic only</para>
        /// </summary>
        [IgnoreDataMember]
        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public AttachmentInfo()
        {
        }

        /// <summary>
        /// Constructs an AttachmentInfo object from a file
        /// </summary>
        /// <param name="fileName">Full path of the file</param>
        public AttachmentInfo(string fileName)
        {
            FileName = fileName;
            this.SetAttachmentContent(fileName);
        }

        /// <summary>
        /// Constructs an attachment from a file, reading file content into memory only when requested
        /// </summary>
        /// <param name="fileName">path of file</param>
        /// <param name="loadContent">if true will load the file content</param>
        public AttachmentInfo(string fileName, bool loadContent)
        {
            FileName = fileName;
            if (loadContent)
            {
                this.SetAttachmentContent(fileName);
            }
        }

        /// <summary>
        /// Constructs a mail attachment from a file
        /// </summary>
        /// <param name="name">Name of the attachment</param>
        /// <param name="fileName">filename of file to be attached (full local path)</param>
        public AttachmentInfo(string name, string fileName)
        {
            Name = name;
            FileName = fileName;
            this.SetAttachmentContent(fileName);
        }

        /// <summary>
        /// Constructs a mail attachment from a binary data
        /// </summary>
        /// <param name="name">Name of attachment</param>
        /// <param name="content">binary content</param>
        public AttachmentInfo(string name, byte[] content)
        {
            Name = name;
            Content = content;
        }

        private void SetAttachmentContent(string fileName)
        {
            if (Name.NotAssigned())
            {
                Name = System.IO.Path.GetFileName(fileName);
            }
            //load content of file into message
            Content = File.ReadAllBytes(fileName);
        }

        /// <summary>
        /// Loads file content into the attachment object
        /// </summary>
        public void LoadContent()
        {
            if (FileName.NotAssigned())
            {
                throw new System.Exception("FileName not assigned");
            }

            SetAttachmentContent(FileName);
        }
    }
}
