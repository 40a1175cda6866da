/*
 * Response carrying one SSOAppUserRestrictDTO, unlike the list response that uses UserRestrictDTO,
 * plus the inherited result fields.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppUserRestrictResponse : BaseResponse
    {
        [DataMember]
        public SSOAppUserRestrictDTO AppUserRestrictDTO { get; set; }
    }
}
