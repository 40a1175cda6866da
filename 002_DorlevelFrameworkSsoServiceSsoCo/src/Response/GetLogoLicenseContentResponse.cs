/*
 * Response returning one LogoLicenseInfo object in its LogoLicense member, alongside the
 * BaseResponse members.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLogoLicenseContentResponse:BaseResponse
    {
        [DataMember]
        public LogoLicenseInfo LogoLicense { get; set; }
    }
}
