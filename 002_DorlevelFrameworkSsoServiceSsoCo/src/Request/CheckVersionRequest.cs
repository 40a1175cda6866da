/*
 * Request that pairs a package id with a customer id, which is typed as a string here rather than
 * an int.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class CheckVersionRequest
    {
        [DataMember]
        public int PackageId { get; set; }
        [DataMember]
        public string CustomerId { get; set; }
    }
}
