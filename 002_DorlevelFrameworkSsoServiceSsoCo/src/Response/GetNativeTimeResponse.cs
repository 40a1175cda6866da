/*
 * Response returning a time value as a string rather than as a DateTime.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class GetNativeTimeResponse : BaseResponse
    {
        [DataMember]
        public string Time { get; set; }
    }
}
