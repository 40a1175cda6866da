/*
 * Data contract carrying the added login and a license result, plus the result code and message
 * inherited from BaseResponse.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class AddLoginResponse : BaseResponse
    {
        [DataMember]
        public LoginDTO Login { get; set; }
        [DataMember]
        public LogoLicenseResultDTO LogoLicenseResult { get; set; }
    }
}
