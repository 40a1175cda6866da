/*
 * Response returning an array of SsoAppUserDTO items with the inherited result fields.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppUsersResponse : BaseResponse
    {
        [DataMember]
        public SsoAppUserDTO[] AppUsers { get; set; }
    }
}
