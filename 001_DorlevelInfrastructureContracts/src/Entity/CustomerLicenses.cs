using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    /// <summary>
    /// Represents the licenses of a customer.
    /// </summary>
    [DataContract(Namespace = "http://www.dorlevel.example/License/Server", Name = "customerLicenses")]
    public class CustomerLicenses
    {
        /// <summary>
        /// Gets or sets the order information associated with the customer license.
        /// </summary>
        [DataMember(Name = "orders")]
        public OrderInfo[] Orders { get; set; }
        
        /// <summary>
        /// Gets or sets the installation information associated with the customer license.
        /// </summary>
        [DataMember(Name = "installations")]
        public PackageItem[] Installations { get; set; }
    }
}
