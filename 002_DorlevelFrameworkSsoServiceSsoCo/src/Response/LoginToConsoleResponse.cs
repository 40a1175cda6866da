/*
 * Response returning one SsoUserDTO on top of the BaseResponse members.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class LoginToConsoleResponse : BaseResponse
    {
        [DataMember]
        public SsoUserDTO SsoUserDTO { get; set; }
    }
}
