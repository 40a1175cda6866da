/*
 * Response returning several SSO users as an array of SsoUserDTO records.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetSsoUsersResponse : BaseResponse
    {
        [DataMember]
        public SsoUserDTO[] SsoUsers { get; set; }
    }
}
