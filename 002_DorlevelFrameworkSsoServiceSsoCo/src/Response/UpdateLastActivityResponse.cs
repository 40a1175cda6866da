/*
 * Response carrying AppId, UId and RequestId, together with a LogoutUser flag for the caller to
 * act on.
 */
using System.Runtime.Serialization;

namespace Dorlevel.Framework.SsoService.SsoContracts.Response
{
    [DataContract]
    public class UpdateLastActivityResponse
        : BaseResponse
    {
        [DataMember]
        public int AppId { get; set; }
        [DataMember]
        public string UId { get; set; }
        [DataMember]
        public bool LogoutUser { get; set; }
        [DataMember]
        public string RequestId { get; set; }
    }
}
