namespace Dorlevel.Infrastructure.Contracts.Entity
{
    using System;
    using System.Runtime.Serialization;

    [DataContract(Name = "orderInfo", Namespace = "http://www.vendor.example/License/Server")]
    public class OrderInfo
    {
        [DataMember(Name = "orderNo")]
        public string OrderNo { get; set; }
        [DataMember(Name = "items")]
        public OrderItem[] Items { get; set; }
        [DataMember(Name = "OrderDate")]
        public DateTime? OrderDate { get; set; }

        [DataMember(Name = "description")]
        public string Description { get; set; }
    }
}
