/*
 * Declares the getLicenseIM contract, which adds a long id and an InstallInfo object to the
 * members inherited from AuthenticatedRequest.
 */
using System.Runtime.Serialization;
using Dorlevel.Infrastructure.Contracts.Entity;

namespace Dorlevel.Infrastructure.Contracts.Request
{
    [DataContract(Name = "getLicenseIM", Namespace = "http://www.vendor.example/License/Server")]
    public class LicenseInstallMasRequest : AuthenticatedRequest
    {
        [DataMember(Name = "id")]
        public long Id { get; set; }

        /// <summary>
        /// The wire name installInfo differs from the install name used for the same type in
        /// LicenseRequest.
        /// </summary>
        [DataMember(Name = "installInfo")]
        public InstallInfo InstallInfo { get; set; }
    }
}
