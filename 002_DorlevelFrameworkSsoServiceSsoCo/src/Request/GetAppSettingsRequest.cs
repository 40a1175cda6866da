/*
 * Selects settings by application id, sub-application id and settings key. Both ids are nullable,
 * so either can be sent as null instead of 0.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class GetAppSettingsRequest
    {
        [DataMember()]
        public int? AppId { get; set; }
        
        [DataMember()]
        public int? SubAppId { get; set; }
        
        [DataMember()]
        public string SettingsKey { get; set; }
    }

}
