/*
 * Response carrying a single SsoAppUserDTO as AppUser beside the inherited result fields.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppUserResponse : BaseResponse
    {
        [DataMember]
        public SsoAppUserDTO AppUser { get; set; }
    }
}
