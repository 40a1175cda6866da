/*
 * Response returning updater applications as a List of SsoUpdaterApplicationDTO, serialized as a
 * collection data member.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO.Updater;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response.Updater
{
    [DataContract]
    public class RefreshUpdaterApplicationResponse : BaseResponse
    {
        [DataMember]
        public List<SsoUpdaterApplicationDTO> UpdaterApplicationDTOs { get; set; }
    }
}
