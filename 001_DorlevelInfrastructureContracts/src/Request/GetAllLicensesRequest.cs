/*
 * Defines the getAllLicenses message contract, which carries one customer code on top of the
 * AuthenticatedRequest members.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Infrastructure.Contracts.Request
{
    [DataContract(Name = "getAllLicenses", Namespace = "http://www.vendor.example/License/Server")]
    public class GetAllLicensesRequest : AuthenticatedRequest
    {
        /// <summary>
        /// Serialized under the element name customerCode.
        /// </summary>
        [DataMember(Name = "customerCode")]
        public string CustomerCode { get; set; }
    }
}
