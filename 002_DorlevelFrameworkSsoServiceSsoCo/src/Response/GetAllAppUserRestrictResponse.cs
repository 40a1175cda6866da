/*
 * Response whose SSOAppUserRestrictDTOs list holds UserRestrictDTO items, returned next to the
 * inherited result code and message.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAllAppUserRestrictResponse : BaseResponse
    {
        [DataMember]
        public System.Collections.Generic.List<UserRestrictDTO> SSOAppUserRestrictDTOs { get; set; }
    }
}
