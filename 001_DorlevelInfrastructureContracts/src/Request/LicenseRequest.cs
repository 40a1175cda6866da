/*
 * Declares the sealed getLicenseRequest contract, which carries an order number and install
 * details on top of the AuthenticatedRequest members.
 */
using System.Runtime.Serialization;
using Dorlevel.Infrastructure.Contracts.Entity;

namespace Dorlevel.Infrastructure.Contracts.Request
{
    [DataContract(Name = "getLicenseRequest", Namespace = "http://www.vendor.example/License/Server")]
    public sealed class LicenseRequest : AuthenticatedRequest
    {
        [DataMember(Name = "orderNo")]
        public string OrderNo { get; set; }

        /// <summary>
        /// The element name install must match what the server expects for this contract.
        /// </summary>
        [DataMember(Name = "install")]
        public InstallInfo Install { get; set; }
    }
}
