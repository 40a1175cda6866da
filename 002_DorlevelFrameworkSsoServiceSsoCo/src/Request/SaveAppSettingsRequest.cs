/*
 * Wraps one SsoAppSettingsDTO, under the name AppSettingsDTO, as the only data member to save.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;



namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract()]
    public class SaveAppSettingsRequest
    {
        [DataMember()]
        public SsoAppSettingsDTO AppSettingsDTO { get; set; }
    }

}
