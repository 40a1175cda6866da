using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    [DataContract(Name = "licenseItem", Namespace = "http://www.vendor.example/License/Server")]
    public abstract class LicenseItem
    {
        [DataMember(Name = "orderNo")]
        public string OrderNo { get; set; }
        [DataMember(Name = "id")]
        public int Id { get; set; }
        [DataMember(Name = "desc")]
        public string Description { get; set; }
        [DataMember(Name = "userCount")]
        public int UserCount { get; set; }
    }
}
