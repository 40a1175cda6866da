/*
 * Abstract base for response data contracts: each derived response serializes a result code,
 * message and request time under camel-case member names.
 */
using System.Runtime.Serialization;
using Dorlevel.Infrastructure.Contracts.Resource;

namespace Dorlevel.Infrastructure.Contracts.Response
{
    [DataContract]
    public abstract class BaseResponse
    {
        [DataMember(Name = "resultCode")]
        public int ResultCode { get; set; }

        [DataMember(Name = "resultMessage")]
        public string ResultMessage { get; set; }

        /// <summary>
        /// Held as a string, so no date format is enforced here.
        /// </summary>
        [DataMember(Name = "requestTime")]
        public string RequestTime { get; set; }
    }
}
