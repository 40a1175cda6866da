/*
 * Response returning a list of SsoAppSettingsDTO entries, with the inherited result code and
 * message describing the outcome of the call.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAllAppSettingsResponse : BaseResponse
    {
        [DataMember]
        public System.Collections.Generic.List<SsoAppSettingsDTO> SsoAppSettingsDtos { get; set; }
    }
}
