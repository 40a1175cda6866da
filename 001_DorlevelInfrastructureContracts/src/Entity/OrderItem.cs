using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    /// <summary>
    /// Represents the order item data structure for an order item.
    /// </summary>
    [DataContract(Namespace = "http://www.dorlevel.example/License/Server", Name = "orderItem")]
    public class OrderItem
    {
        /// <summary>
        /// Gets or sets the description of the order item.
        /// </summary>
        [DataMember(Name = "desc")]
        public string Description { get; set; }
        
        /// <summary>
        /// Gets or sets the quantity of the order.
        /// </summary>
        [DataMember(Name = "quantity")]
        public int Quantity { get; set; }
    }
}
