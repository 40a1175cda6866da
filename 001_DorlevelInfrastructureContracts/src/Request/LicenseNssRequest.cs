/*
 * Declares the getLicenseNssRequest contract, which adds a single byte array to the
 * AuthenticatedRequest members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request
{
    [DataContract(Name = "getLicenseNssRequest", Namespace = "http://www.vendor.example/License/Server")]
    public class LicenseNssRequest : AuthenticatedRequest
    {
        /// <summary>
        /// An XML data contract serializer writes this byte array as base64 text.
        /// </summary>
        [DataMember(Name = "netinfo-nss")]
        public byte[] NetInfoNss { get; set; }
    }
}
