/*
 * Wraps one SsoUpdaterApplicationDTO from the DTO.Updater namespace as the request's only data
 * member.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request.Updater
{
    [DataContract()]
    public class UpdateUpdaterApplicationRequest
    {
        [DataMember()]
        public SsoUpdaterApplicationDTO UpdaterApplicationDTO { get; set; }
    }

}
