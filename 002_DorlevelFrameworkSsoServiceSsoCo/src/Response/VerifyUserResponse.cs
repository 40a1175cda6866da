/*
 * Response returning one SsoUserDTO alongside the BaseResponse members.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class VerifyUserResponse : BaseResponse
    {
        [DataMember]
        public SsoUserDTO SsoUserDTO { get; set; }
    }
}
