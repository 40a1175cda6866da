/*
 * Response returning the user groups as an array of UserGroupDTO records.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetUserGroupsResponse:BaseResponse
    {
        [DataMember]
        public UserGroupDTO[] UserGroups { get; set; }
    }
}
