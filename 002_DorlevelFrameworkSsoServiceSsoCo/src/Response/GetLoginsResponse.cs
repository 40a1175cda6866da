/*
 * Response returning LoginDTO records; Logins is a public field, which DataContractSerializer
 * serializes just like a property.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLoginsResponse : BaseResponse
    {
        [DataMember]
        public LoginDTO[] Logins;
    }
}
