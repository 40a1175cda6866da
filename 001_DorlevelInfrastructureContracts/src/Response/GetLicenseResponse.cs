/*
 * Response that returns one LicensePackage under the member name licensePackage. Several license
 * operations of the service share it as their reply.
 */
namespace Dorlevel.Infrastructure.Contracts.Response
{
    using Dorlevel.Infrastructure.Contracts.Entity;
    using System.Runtime.Serialization;

    [DataContract(Name = "getLicenseFromNssResponse", Namespace = LicenseConstants.DorlevelServerNamespace)]
    public class GetLicenseResponse : BaseResponse
    {
        [DataMember(Name = "licensePackage")]
        public LicensePackage LicensePackage { get; set; }
    }
}
