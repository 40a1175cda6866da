/*
 * Response returning an array of ConnectionInfoDTO entries as Connections, alongside the inherited
 * result code and message.
 */
using System.Runtime.Serialization;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetConnectionInfoResponse : BaseResponse
    {
        [DataMember]
        public ConnectionInfoDTO[] Connections { get; set; }
    }
}
