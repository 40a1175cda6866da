/*
 * Response holding one settings DTO and the global settings; SettingsProxy reads both when it
 * loads or refreshes its cached settings.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppSettingsResponse : BaseResponse
    {
        [DataMember]
        public SsoAppSettingsDTO AppSettingsDTO { get; set; }
        [DataMember]
        public GlobalSettingsDTO GlobalSettings { get; set; }
    }
}
