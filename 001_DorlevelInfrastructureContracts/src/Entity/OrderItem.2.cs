namespace Dorlevel.Infrastructure.Contracts.Entity
{
    using System.Runtime.Serialization;

    [DataContract(Name = "orderItem", Namespace = "http://www.vendor.example/License/Server")]
    public class OrderItem
    {
        [DataMember(Name = "desc")]
        public string Description { get; set; }
        [DataMember(Name = "quantity")]
        public int Quantity { get; set; }
    }
}
