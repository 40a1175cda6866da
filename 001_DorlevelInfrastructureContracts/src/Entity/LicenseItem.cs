using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Entity
{
    /// <summary>
    /// License Item Information class
    /// </summary>
    [DataContract(Namespace = "http://www.dorlevel.example/License/Server", Name = "licenseItem")]
    public abstract class LicenseItem
    {
        /// <summary>
        /// Gets or sets the order number associated with the license item.
        /// </summary>
        [DataMember(Name = "orderNo")]
        public string OrderNo { get; set; }
        
        /// <summary>
        /// Gets or sets the identifier for the license item.
        /// </summary>
        [DataMember(Name = "id")]
        public int Id { get; set; }
        
        /// <summary>
        /// Gets or sets the description of the license item.
        /// </summary>
        [DataMember(Name = "desc")]
        public string Description { get; set; }
        
        /// <summary>
        /// Gets or sets the user count of the license item.
        /// </summary>
        [DataMember(Name = "userCount")]
        public int UserCount { get; set; }
    }
}
