/*
 * Response returning updaters as a List of SsoUpdaterDTO, while the single-application variant
 * uses SsoUpdaterApplicationDTO.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response.Updater
{
    [DataContract]
    public class RefreshUpdatersApplicationsResponse : BaseResponse
    {
        [DataMember]
        public List<SsoUpdaterDTO> Updaters { get; set; }
    }
}
