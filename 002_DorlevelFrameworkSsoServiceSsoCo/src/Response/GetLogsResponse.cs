/*
 * Response returning log entries as an array of LogDTO records.
 */
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetLogsResponse : BaseResponse
    {
        [DataMember]
        public LogDTO[] LogDtos { get; set; }
    }
}
