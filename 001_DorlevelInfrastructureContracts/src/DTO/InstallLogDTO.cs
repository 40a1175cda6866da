/*
 * Carries one installation log entry between the license server and its clients, and can be
 * serialized three ways. The DataContract attributes drive the WCF DataContractSerializer, the
 * XmlType and XmlElement attributes drive XmlSerializer, and [Serializable] lets binary formatters
 * copy the private backing fields. Every property passes straight through to its field with no
 * checks, so whatever a caller or the wire supplies is stored as is. Each property gives both
 * attributes the same camelCase name, so the XML element names match whichever serializer is used.
 */
namespace Dorlevel.Infrastructure.Contracts.DTO
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name = "installLog", Namespace = "http://www.dorlevel.example/License/Server")]
    [System.Xml.Serialization.XmlTypeAttribute("installLog", Namespace = "http://www.dorlevel.example/License/Server")]
    public class InstallLogDTO 
    {

        /// <summary>
        /// The attribute Name values fix the wire names, so renaming a property leaves the contract
        /// unchanged. Renaming a backing field, however, changes the binary form produced under
        /// [Serializable].
        /// </summary>
        private long idField;

        /// <summary>
        /// No DataMember sets an Order, so DataContractSerializer writes the members alphabetically
        /// by Name (customerCode, date, description, id, ...), while XmlSerializer writes them in
        /// declaration order (id, customerCode, partnerCode, ...). The element order therefore
        /// differs between the two.
        /// </summary>
        private string customerCodeField;

        private string partnerCodeField;

        /// <summary>
        /// Numeric operation code that travels alongside OperationTypeName. Nothing here keeps the
        /// two in step, so a sender must fill both.
        /// </summary>
        private int operationTypeField;

        private string operationTypeNameField;

        /// <summary>
        /// Numeric result code, paired with ResultName in the same way and with no link between
        /// them enforced.
        /// </summary>
        private int resultField;

        private string resultNameField;

        private string descriptionField;

        /// <summary>
        /// These free-text strings stay null unless set. DataContractSerializer writes a null as a
        /// nil element, whereas XmlSerializer leaves the element out.
        /// </summary>
        private string userNameField;

        private string userDescriptionField;

        /// <summary>
        /// Held as an int while Id is a long, so a reference above 2,147,483,647 cannot be carried
        /// here.
        /// </summary>
        private int machineRefIdField;

        /// <summary>
        /// Holds DateTime.MinValue until assigned, so an entry built without a date still
        /// serializes with that value.
        /// </summary>
        private DateTime dateField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("id")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "id")]
        public long Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("customerCode")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "customerCode")]
        public string CustomerCode
        {
            get
            {
                return this.customerCodeField;
            }
            set
            {
                this.customerCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partnerCode")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "partnerCode")]
        public string PartnerCode
        {
            get
            {
                return this.partnerCodeField;
            }
            set
            {
                this.partnerCodeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("operationType")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "operationType")]
        public int OperationType
        {
            get
            {
                return this.operationTypeField;
            }
            set
            {
                this.operationTypeField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("operationTypeName")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "operationTypeName")]
        public string OperationTypeName
        {
            get
            {
                return this.operationTypeNameField;
            }
            set
            {
                this.operationTypeNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("result")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "result")]
        public int Result
        {
            get
            {
                return this.resultField;
            }
            set
            {
                this.resultField = value;
            }
        }
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("resultName")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "resultName")]
        public string ResultName
        {
            get
            {
                return this.resultNameField;
            }
            set
            {
                this.resultNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("description")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "description")]
        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userName")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "userName")]
        public string UserName
        {
            get
            {
                return this.userNameField;
            }
            set
            {
                this.userNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("userDescription")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "userDescription")]
        public string UserDescription
        {
            get
            {
                return this.userDescriptionField;
            }
            set
            {
                this.userDescriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("machineRefId")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "machineRefId")]
        public int MachineRefId
        {
            get
            {
                return this.machineRefIdField;
            }
            set
            {
                this.machineRefIdField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("date")]
        [System.Runtime.Serialization.DataMemberAttribute(Name = "date")]
        public System.DateTime Date
        {
            get
            {
                return this.dateField;
            }
            set
            {
                this.dateField = value;
            }
        }
    }
}
