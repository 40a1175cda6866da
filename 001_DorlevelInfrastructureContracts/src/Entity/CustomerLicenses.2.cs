namespace Dorlevel.Infrastructure.Contracts.Entity
{
    using System.Runtime.Serialization;

    [DataContract(Name = "customerLicenses", Namespace = "http://www.vendor.example/License/Server")]
    public class CustomerLicenses
    {
        [DataMember(Name = "orders")]
        public OrderInfo[] Orders { get; set; }
        [DataMember(Name = "installations")]
        public PackageItem[] Installations { get; set; }
    }
}
