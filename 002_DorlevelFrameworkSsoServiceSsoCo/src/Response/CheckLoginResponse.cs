/*
 * Response carrying the checked login as a LoginDTO alongside the inherited result fields.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class CheckLoginResponse : BaseResponse
    {
        [DataMember]
        public LoginDTO Login { get; set; }
    }
}
