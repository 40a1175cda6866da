using System;
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    /// <summary>
    /// Represents the OrderInfo data structure for an product order.
    /// </summary>
    [DataContract(Namespace = "http://www.dorlevel.example/License/Server", Name = "orderInfo")]
    public class OrderInfo
    {
        /// <summary>
        /// Gets or sets the order information 
        /// </summary>
        [DataMember(Name = "orderNo")]
        public string OrderNo { get; set; }
        
        /// <summary>
        /// Gets or sets the order item associated with this order.
        /// </summary>
        [DataMember(Name = "items")]
        public OrderItem[] Items { get; set; }

        /// <summary>
        /// Gets or sets the order date 
        /// </summary>
        [DataMember(Name = "OrderDate")]
        public DateTime? OrderDate { get; set; }

        /// <summary>
        /// Gets or sets the order description
        /// </summary>
        [DataMember(Name = "description")]
        public string Description { get; set; }
    }
}
