/*
 * Response reporting through IsConfigured whether the application settings are configured.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class SaveAppSettingsResponse : BaseResponse
    {
        [DataMember]
        public bool IsConfigured { get; set; }
    }
}
