namespace Dorlevel.Infrastructure.Contracts.DTO
{
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType("installMas", Namespace = "http://www.vendor.example/License/Server")]
    [DataContract(Name = "installMas", Namespace = "http://www.vendor.example/License/Server")]
    public class InstallMasDTO
    {
        [DataMember(Name = "customerId")]
        [XmlElement("customerId")]
        public string CustomerId { get; set; }

        [DataMember(Name = "packageId")]
        [XmlElement("packageId")]
        public int PackageId { get; set; }

        [DataMember(Name = "packageName")]
        [XmlElement("packageName")]
        public string PackageName { get; set; }

        [DataMember(Name = "mainVersion")]
        [XmlElement("mainVersion")]
        public int MainVersion { get; set; }

        [DataMember(Name = "mainVersionName")]
        [XmlElement("mainVersionName")]
        public string MainVersionName { get; set; }

        [DataMember(Name = "subVersion")]
        [XmlElement("subVersion")]
        public int SubVersion { get; set; }

        [DataMember(Name = "subVersionName")]
        [XmlElement("subVersionName")]
        public string SubVersionName { get; set; }

        [DataMember(Name = "userCount")]
        [XmlElement("userCount")]
        public int UserCount { get; set; }

        [DataMember(Name = "modules")]
        [XmlElement("modules")]
        public ModuleDTO[] Modules { get; set; }

        [DataMember(Name = "traList")]
        [XmlElement("traList")]
        public InstallTraDTO[] TraList { get; set; }
    }

    [Serializable]
    [XmlType("installMas", Namespace = "http://www.vendor.example/License/Server")]
    [DataContract(Name = "installMas", Namespace = "http://www.vendor.example/License/Server")]
    public sealed class ModuleDTO
    {
        [DataMember(Name = "id")]
        [XmlElement("id")]
        public int Id { get; set; }

        [DataMember(Name = "name")]
        [XmlElement("name")]
        public string Name { get; set; }

        [DataMember(Name = "userCount")]
        [XmlElement("userCount")]
        public int UserCount { get; set; }
    }

    [Serializable]
    [XmlType("installTra", Namespace = "http://www.vendor.example/License/Server")]
    [DataContract(Name = "installTra", Namespace = "http://www.vendor.example/License/Server")]
    public sealed class InstallTraDTO : InstallMasDTO
    {
        [DataMember(Name = "canceled")]
        [XmlElement("canceled")]
        public bool Canceled { get; set; }


        [DataMember(Name = "orderCode")]
        [XmlElement("orderCode")]
        public string OrderCode { get; set; }

        [DataMember(Name = "date")]
        [XmlElement("date")]
        public DateTime Date { get; set; }

        [DataMember(Name = "detailId")]
        [XmlElement("detailId")]
        public long DetailId { get; set; }
    }
}
