/*
 * Request wrapping one UserRestrictDTO, exposed under the member name UsrRestrictDTO.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Request
{
    [DataContract]
    public class SaveAppUserRestrictsRequest
    {
        [DataMember]
        public UserRestrictDTO UsrRestrictDTO { get; set; }
    }
}
