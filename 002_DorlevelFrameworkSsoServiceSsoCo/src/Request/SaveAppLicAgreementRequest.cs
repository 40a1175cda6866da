/*
 * Request wrapping a single SsoAppLicAgreementDTO, exposed under the member name
 * AppLicAgreementDTO.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class SaveAppLicAgreementRequest
    {
        [DataMember]
        public SsoAppLicAgreementDTO AppLicAgreementDTO { get; set; }
    }
}
