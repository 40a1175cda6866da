/*
 * Wraps one SsoUpdaterDTO from the DTO.Updater namespace as the only data member to register.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request.Updater
{
    [DataContract()]
    public class RegisterUpdaterRequest
    {
        [DataMember()]
        public SsoUpdaterDTO Updater { get; set; }
    }

}
