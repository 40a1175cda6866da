/*
 * Response carrying one SsoAppLicAgreementDTO as AppLicAgreementDTO, next to the inherited result
 * code, message and confirm code.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppLicAgreementResponse : BaseResponse
    {
        [DataMember]
        public SsoAppLicAgreementDTO AppLicAgreementDTO { get; set; }
    }
}
