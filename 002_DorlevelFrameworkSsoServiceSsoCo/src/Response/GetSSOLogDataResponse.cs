/*
 * Response returning SSO log entries as LogDTO records, the same element type that GetLogsResponse
 * uses.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetSSOLogDataResponse : BaseResponse
    {
        [DataMember]
        public LogDTO[] SSOLogDataDTO { get; set; }
    }
}
