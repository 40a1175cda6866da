/*
 * Response returning an array of AppAuthInfoDTO items, not user DTOs, along with the inherited
 * result fields.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetAppLocalUsersResponse : BaseResponse
    {
        [DataMember]
        public AppAuthInfoDTO[] AppAuthInfoDTOs { get; set; }
    }
}
