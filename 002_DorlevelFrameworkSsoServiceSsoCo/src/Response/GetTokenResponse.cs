/*
 * Response returning a single TokenDTO alongside the members inherited from BaseResponse.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetTokenResponse : BaseResponse
    {
        [DataMember]
        public TokenDTO TokenDTO { get; set; }
    }
}
