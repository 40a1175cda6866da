/*
 * Response whose serialized payload adds only the ActivationCode string; LicensePackage is marked
 * IgnoreDataMember, so data contract serialization leaves it out.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Infrastructure.Contracts.Entity;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLogoLicenseResponse : BaseResponse
    {
        [DataMember]
        public string ActivationCode { get; set; }
        [IgnoreDataMember]
        public LicensePackage LicensePackage { get; set; }
    }
}
