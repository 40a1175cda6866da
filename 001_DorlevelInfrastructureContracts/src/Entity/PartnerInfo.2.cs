namespace Dorlevel.Infrastructure.Contracts.Entity
{
    using System.Runtime.Serialization;

    [DataContract(Name = "partner", Namespace = "http://www.vendor.example/License/Server")]
    public class PartnerInfo
    {
        [DataMember(Name = "code")]
        public string Code { get; set; }
        [DataMember(Name = "password")]
        public string Password { get; set; }
    }
}
