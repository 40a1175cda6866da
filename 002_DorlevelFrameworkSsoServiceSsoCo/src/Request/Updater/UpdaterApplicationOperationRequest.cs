/*
 * Targets an application by nullable app and sub-app ids and names the updater by a string id.
 * Either id can travel as null.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request.Updater
{
    [DataContract()]
    public class UpdaterApplicationOperationRequest
    {
        [DataMember()]
        public int? AppId { get; set; }

        [DataMember()]
        public int? SubAppId { get; set; }

        [DataMember()]
        public string UpdaterId { get; set; }
    }

}
