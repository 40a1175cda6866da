namespace Dorlevel.Infrastructure.Contracts.DTO
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType("installLog", Namespace = "http://www.vendor.example/License/Server")]
    [DataContract(Name = "installLog", Namespace = "http://www.vendor.example/License/Server")]
    public class InstallLogDTO
    {
        [DataMember(Name = "id")]
        [XmlElement("id")]
        public long Id { get; set; }

        [DataMember(Name = "customerCode")]
        [XmlElement("customerCode")]
        public string CustomerCode { get; set; }

        [DataMember(Name = "partnerCode")]
        [XmlElement("partnerCode")]
        public string PartnerCode { get; set; }

        [DataMember(Name = "operationType")]
        [XmlElement("operationType")]
        public int OperationType { get; set; }

        [DataMember(Name = "operationTypeName")]
        [XmlElement("operationTypeName")]
        public string OperationTypeName { get; set; }

        [DataMember(Name = "result")]
        [XmlElement("result")]
        public int Result { get; set; }

        [DataMember(Name = "resultName")]
        [XmlElement("resultName")]
        public string ResultName { get; set; }

        [DataMember(Name = "description")]
        [XmlElement("description")]
        public string Description { get; set; }

        [DataMember(Name = "userName")]
        [XmlElement("userName")]
        public string UserName { get; set; }

        [DataMember(Name = "userDescription")]
        [XmlElement("userDescription")]
        public string UserDescription { get; set; }

        [DataMember(Name = "machineRefId")]
        [XmlElement("machineRefId")]
        public int MachineRefId { get; set; }

        [DataMember(Name = "date")]
        [XmlElement("date")]
        public DateTime Date { get; set; }
    }
}
