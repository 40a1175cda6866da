/*
 * Declares the sealed getVersion contract, which pairs an integer package id with a customer
 * number string over the SecureRequest base.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request
{
    [DataContract(Name = "getVersion", Namespace = "http://www.vendor.example/License/Server")]
    public sealed class VersionRequest : SecureRequest
    {
        /// <summary>
        /// Being an int, it cannot be null.
        /// </summary>
        [DataMember(Name = "packageId")]
        public int PackageId { get; set; }

        [DataMember(Name = "customerNo")]
        public string CustomerNo { get; set; }
    }
}
